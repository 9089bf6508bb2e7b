/*
 * Turns script parameters into rules effects. The continuous effects each read their parameters
 * once into a change value (ReadChange). Modifications then evaluates that change against a
 * ValueContext and yields ContinuousModification entries tagged with an EffectLayer:
 * power/toughness modify, set or defining, or ability. Describe renders the change as rules text,
 * and some effects report harm or focus from the constant parts of their values. The last two
 * effects act once at resolution on the affected permanents instead of yielding modifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Power/toughness boosts and changes (CR 613.4c).
/// </summary>
public sealed class ModifyPowerToughnessEffect : ContinuousEffect<ModifyPowerToughnessEffect.Change>
{
    /// <summary>
    /// ReadChange fills both sides with "0" when the script omits them, so a power-only boost still
    /// carries a toughness expression.
    /// </summary>
    public sealed record Change(ValueExpression Power, ValueExpression Toughness);

    public override EffectKind Kind => EffectKind.ModifyPowerToughness;

    protected override Change ReadChange(ScriptParameters parameters) =>
        new(parameters.Value("power", "0"), parameters.Value("toughness", "0"));

    /// <summary>
    /// Only constant values are considered; a non-constant expression counts as 0 here. For
    /// example, -1/-1 and +2/-1 are harmful, -2/+0 is harmful because toughness is not positive,
    /// -1/+1 is not, and +X/+X is not.
    /// </summary>
    public override bool IsHarmfulTo(ContinuousParameters<Change> parameters, TargetSpec target)
    {
        int power = parameters.Change.Power.Constant ?? 0;
        int toughness = parameters.Change.Toughness.Constant ?? 0;
        return toughness < 0 || power < 0 && toughness <= 0;
    }

    protected override IEnumerable<ContinuousModification> Modifications(
        Change change,
        ValueContext context,
        bool isStatic)
    {
        // Both sides are evaluated against the context when the modifications are produced, so the
        // delta reflects values at that moment.
        yield return new ContinuousModification(
            EffectLayer.PowerToughnessModify,
            change.Power.Evaluate(context),
            change.Toughness.Evaluate(context));
    }

    public override string Describe(ContinuousParameters<Change> parameters, EffectText text) =>
        $"{text.Does(parameters.What, "get")} {text.Signed(parameters.Change.Power)}/{text.Signed(parameters.Change.Toughness)}";

    /// <summary>
    /// A non-constant power contributes 0 to the focus.
    /// </summary>
    public override EffectFocus Focus(ContinuousParameters<Change> parameters) =>
        new(parameters.Change.Power.Constant ?? 0, parameters.What.Filter);
}

/// <summary>
/// Setting power and/or toughness to specific values (CR 613.4b). Whether the
/// base values or a set effect apply depends on the base flag and on whether
/// the effect is static.
/// </summary>
public sealed class SetPowerToughnessEffect : ContinuousEffect<SetPowerToughnessEffect.Change>
{
    public sealed record Change(ValueExpression? Power, ValueExpression? Toughness, bool IsBase = false);

    public override EffectKind Kind => EffectKind.SetPowerToughness;

    protected override Change ReadChange(ScriptParameters parameters)
    {
        var change = new Change(
            parameters.OptionalValue("power"),
            parameters.OptionalValue("toughness"),
            parameters.Flag("base"));
        // At least one side is required; a script giving neither fails with FormatException rather
        // than producing an effect that changes nothing.
        return change.Power is null && change.Toughness is null
            ? throw new FormatException("set_power_toughness needs power= or toughness=")
            : change;
    }

    protected override IEnumerable<ContinuousModification> Modifications(
        Change change,
        ValueContext context,
        bool isStatic)
    {
        // Only a static effect without the base flag lands in the set layer; a non-static effect,
        // or any effect flagged base, lands in the defining layer. For example, a static effect
        // with base=false goes to PowerToughnessSet, while a resolving spell goes to
        // PowerToughnessDefining.
        EffectLayer layer = isStatic && !change.IsBase
            ? EffectLayer.PowerToughnessSet
            : EffectLayer.PowerToughnessDefining;

        // Deltas are zero because this effect sets values instead of adding; a side the script
        // omitted is passed as null.
        yield return new ContinuousModification(
            layer,
            0,
            0,
            change.Power?.Evaluate(context),
            change.Toughness?.Evaluate(context));
    }

    /// <summary>
    /// ReadChange guarantees at least one side is present, so the fallback arm is the
    /// toughness-only case.
    /// </summary>
    public override string Describe(ContinuousParameters<Change> parameters, EffectText text) =>
        parameters.Change switch
        {
            { Power: { } power, Toughness: { } toughness } =>
                $"{text.Who(parameters.What)} has base power and toughness {text.Amount(power)}/{text.Amount(toughness)}",
            { Power: { } power } => $"{text.Who(parameters.What)} has base power {text.Amount(power)}",
            _ => $"{text.Who(parameters.What)} has base toughness {text.Amount(parameters.Change.Toughness)}",
        };

    public override EffectFocus Focus(ContinuousParameters<Change> parameters) =>
        new(parameters.Change.Power?.Constant ?? 0, parameters.What.Filter);
}

/// <summary>
/// A keyword granted until end of turn or for a set period (CR 613.1f).
/// </summary>
public sealed class AddKeywordEffect : ContinuousEffect<IReadOnlyList<string>>
{
    /// <summary>
    /// These script placeholders have no fixed meaning and are rewritten by Resolve from a recorded
    /// choice or chosen number.
    /// </summary>
    private const string ChosenLandwalk = "chosen_landwalk";
    private const string ChosenSnowLandwalk = "chosen_snow_landwalk";
    private const string ChosenProtection = "protection_from_chosen";
    private const string EntryColorProtection = "protection_from_entry_color";
    private const string OwnColorsProtection = "protection_from_its_colors";
    /// <summary>
    /// Indexed by the chosen number or the recorded option index, so positions 0 to 4 follow this
    /// order.
    /// </summary>
    private static readonly string[] ColorWords = ["white", "blue", "black", "red", "green"];

    public override EffectKind Kind => EffectKind.AddKeyword;

    protected override IReadOnlyList<string> ReadChange(ScriptParameters parameters) =>
        parameters.List("keyword").Select(Keywords.Normalize).ToList();

    protected override IEnumerable<ContinuousModification> Modifications(
        IReadOnlyList<string> keywords,
        ValueContext context,
        bool isStatic)
    {
        // Falls back to last-known information, so a choice stamped on the source can still be
        // read after the source has left.
        ObjectChoice? choice = context.Engine.ObjectOrLastKnown(context.SourceObjectId)?.Choice;
        // Placeholders that resolve to null are dropped by OfType, so an unmade choice simply
        // grants nothing.
        List<string> resolved = keywords
            .Select(keyword => Resolve(keyword, choice, context.ChosenNumber))
            .OfType<string>()
            .ToList();
        // The own-colors placeholder always resolves to null and is expressed through this flag
        // instead, read from the unresolved list.
        yield return new ContinuousModification(EffectLayer.Ability, keywords: resolved)
        {
            AddsProtectionFromOwnColors = keywords.Contains(OwnColorsProtection),
        };
    }

    /// <summary>
    /// Resolves keywords stamped at entry ("protection_from_entry_color",
    /// "chosen_landwalk") to the choice recorded on the source object.
    /// </summary>
    internal static string? Resolve(string keyword, ObjectChoice? choice, int chosenNumber = 0)
    {
        // A stamped land type becomes its normalized form with "walk" appended; without one, both
        // landwalk placeholders resolve to null.
        string? landType = choice?.LandType is { } stamped
            ? Keywords.Normalize(stamped) + "walk"
            : null;
        // The chosen-number case clamps rather than rejects: 7 gives protection from green and -1
        // gives protection from white. The entry-color case accepts only indexes 0 to 4 and yields
        // null otherwise. Any other keyword passes through unchanged.
        return keyword switch
        {
            ChosenLandwalk => landType,
            ChosenSnowLandwalk => landType is null ? null : "snow_" + landType,
            ChosenProtection => "protection_from_" + ColorWords[Math.Clamp(chosenNumber, 0, ColorWords.Length - 1)],
            EntryColorProtection => choice?.OptionIndex is int index and >= 0 and < 5
                ? "protection_from_" + ColorWords[index]
                : null,
            OwnColorsProtection => null,
            _ => keyword,
        };
    }

    public override string Describe(ContinuousParameters<IReadOnlyList<string>> parameters, EffectText text)
    {
        // Placeholders are described by meaning, since their actual color or land type is not
        // known until Modifications runs.
        List<string> keywords = parameters.Change
            .Select(keyword =>
                keyword == ChosenProtection || keyword == EntryColorProtection
                    ? "protection from the chosen color"
                :
            keyword == OwnColorsProtection
                ? "protection from each of its colors"
                : EffectText.Keyword(keyword))
            .ToList();
        // Entries starting with "can't " are restrictions, not gained keywords, so they are kept
        // out of the "have"/"gain" phrase and listed after it. Except also drops duplicates among
        // those restrictions.
        List<string> gained =
            keywords.Where(keyword => !keyword.StartsWith("can't ", StringComparison.Ordinal)).ToList();
        // Static effects read "have" and resolving ones read "gain".
        List<string> rest = gained.Count > 0
            ? [(text.IsStatic ? "have" : "gain") + " " + EffectText.List(gained)]
            : [];
        return text.Does(parameters.What, EffectText.List(rest.Concat(keywords.Except(gained))));
    }
}

/// <summary>
/// Takes a keyword away from a permanent (no target).
/// </summary>
public sealed class RemoveKeywordEffect : ContinuousEffect<string>
{
    public override EffectKind Kind => EffectKind.RemoveKeyword;

    protected override string ReadChange(ScriptParameters parameters) =>
        Keywords.Normalize(parameters.Text("keyword", string.Empty));

    protected override IEnumerable<ContinuousModification> Modifications(string keyword, ValueContext context, bool isStatic)
    {
        // A single keyword is removed in the ability layer.
        yield return new ContinuousModification(EffectLayer.Ability) { RemoveKeywords = [keyword] };
    }

    public override string Describe(ContinuousParameters<string> parameters, EffectText text) =>
        text.Does(parameters.What, "lose " + EffectText.Keyword(parameters.Change));
}

/// <summary>
/// Strips all abilities in the ability layer. The change carries no data: ReadChange ignores the
/// script and returns true. The effect is always reported as harmful.
/// </summary>
public sealed class LoseAbilitiesEffect : ContinuousEffect<bool>
{
    public override EffectKind Kind => EffectKind.LoseAbilities;
    public override bool IsHarmful => true;

    protected override bool ReadChange(ScriptParameters parameters) => true;

    protected override IEnumerable<ContinuousModification> Modifications(bool change, ValueContext context, bool isStatic)
    {
        yield return new ContinuousModification(EffectLayer.Ability)
            { RemovesAllAbilities = true };
    }

    public override string Describe(ContinuousParameters<bool> parameters, EffectText text) =>
        text.Does(parameters.What, "lose") + " all abilities";
}

/// <summary>
/// Every affected permanent taps if it was untapped and untaps if it was
/// tapped, all at once.
/// </summary>
public sealed class SwapTappedEffect : Effect<AffectedParameters>
{
    public override EffectKind Kind => EffectKind.SwapTapped;

    protected override AffectedParameters ReadParameters(ScriptParameters parameters) =>
        AffectedParameters.Read(parameters, "target");

    public override void Resolve(EffectContext context, AffectedParameters parameters)
    {
        // Every operation is chosen from the tapped state before any of them is queued, so each
        // permanent flips based on its state at resolution and the whole batch is queued together.
        context.Engine.Queue([
            .. parameters.Permanents(context)
                .Select<int, Operation>(id => context.State.Objects[id].IsTapped
                    ? new UntapOperation(id)
                    : new TapOperation(id))]);
    }

    public override string Describe(AffectedParameters parameters, EffectText text)
    {
        string what = text.Who(parameters.What);
        return $"simultaneously untap each tapped one of {what} and tap each untapped one";
    }
}

/// <summary>
/// Marks the affected permanents to return to their owner's hand during the
/// next untap step.
/// </summary>
public sealed class ReturnAtNextUntapEffect : Effect<AffectedParameters>
{
    public override EffectKind Kind => EffectKind.ReturnAtNextUntap;

    /// <summary>
    /// Reads the affected set with "self" as the second argument, where SwapTappedEffect passes
    /// "target".
    /// </summary>
    protected override AffectedParameters ReadParameters(ScriptParameters parameters) =>
        AffectedParameters.Read(parameters, "self");

    public override void Resolve(EffectContext context, AffectedParameters parameters)
    {
        foreach (int id in parameters.Permanents(context))
        {
            // Only the flag is set here; no permanent moves when this effect resolves.
            context.State.Objects[id].ReturnsAtUntap = true;
        }
    }

    public override string Describe(AffectedParameters parameters, EffectText text) =>
        "during your next untap step, as you untap your permanents, return "
        + text.Who(parameters.What) + " to its owner's hand";
}
