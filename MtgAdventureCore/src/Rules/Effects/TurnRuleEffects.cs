using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "The next spell you cast this turn can't be countered" / "Each <filter> spell you cast this
/// turn can't be countered". A rule granted to the source's controller; the "next" form is spent
/// on the first match.
/// </summary>
public sealed class NextSpellCantBeCounteredEffect : Effect<NextSpellCantBeCounteredEffect.Parameters>
{
    public sealed record Parameters(
        CardFilter Filter,
        bool IsEvery);

    public override EffectKind Kind => EffectKind.NextSpellCantBeCountered;

    /// <summary>
    /// The default filter "card" covers any spell.
    /// </summary>
    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Filter("filter", "card"), parameters.Flag("every"));

    /// <summary>
    /// The every form passes 0 spends and stays for the turn. The next form passes 1 and is used up
    /// by its first matching spell.
    /// </summary>
    public override void Resolve(EffectContext context, Parameters parameters) =>
        context.Engine.GrantRule(Kind, context.Controller, parameters.Filter,
            spends: parameters.IsEvery ? 0 : 1);

    public override string Describe(Parameters parameters, Views.EffectText text) =>
        parameters.IsEvery
            ? parameters.Filter.Describe() + " spells you control can't be countered this turn"
            : "the next " + parameters.Filter.Describe() + " spell you cast this turn can't be countered";
}

/// <summary>
/// "The next <filter> card you cast this turn can be cast as though it had flash": the grant
/// is spent on the first match.
/// </summary>
public sealed class NextSpellAsThoughFlashEffect : Effect<CardFilter>
{
    public override EffectKind Kind => EffectKind.NextSpellAsThoughFlash;

    protected override CardFilter ReadParameters(ScriptParameters parameters) =>
        parameters.Filter("filter", "card");

    /// <summary>
    /// The grant has one spend, so only the first matching card gets flash timing.
    /// </summary>
    public override void Resolve(EffectContext context, CardFilter filter) =>
        context.Engine.GrantRule(Kind, context.Controller, filter, spends: 1);

    public override string Describe(CardFilter filter, Views.EffectText text) =>
        "the next " + filter.Describe() + " card you cast this turn can be cast as though it had flash";
}

/// <summary>
/// "Players can't search libraries this turn": a timed rule.
/// </summary>
public sealed class PlayersCantSearchLibrariesEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.PlayersCantSearchLibraries;

    public override void Resolve(EffectContext context, Nothing parameters) =>
        context.Engine.GrantRule(Kind);

    public override string Describe(Nothing parameters, Views.EffectText text) =>
        "players can't search libraries this turn";
}

/// <summary>
/// "If an opponent would search a library, that player searches the top N cards of that library
/// instead": a player rule.
/// </summary>
public sealed class OpponentsSearchTopCardsEffect : Effect<int>
{
    public override EffectKind Kind => EffectKind.OpponentsSearchTopCards;

    /// <summary>
    /// This effect has no Resolve and is marked as a static player rule. The amount only reaches
    /// play through that rule.
    /// </summary>
    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    /// <summary>
    /// The default is 4 when the script gives no amount.
    /// </summary>
    protected override int ReadParameters(ScriptParameters parameters) => parameters.Number("amount", 4);

    public override string Describe(int amount, Views.EffectText text) =>
        "if an opponent would search a library, that player searches the top " +
        Views.ValueWords.Spelled(amount) + " cards of that library instead";
}

/// <summary>
/// "Spells you cast have <keyword>" / "Each <filter> spell you cast has <keyword>": a player rule
/// that gives ripple or replicate.
/// </summary>
public sealed class SpellsHaveEffect : Effect<SpellsHaveEffect.Parameters>
{
    public sealed record Parameters(
        string Keyword,
        CardFilter? Filter);

    public const string Replicate = "replicate";

    public override EffectKind Kind => EffectKind.SpellsHave;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        var keyword = parameters.Text("keyword", string.Empty);
        // Only replicate or a keyword that RippleAmount can read is accepted. Anything else throws
        // when the parameters are read, not when the spell resolves.
        if (keyword != Replicate && Keywords.RippleAmount(keyword) is null)
            throw new FormatException($"spells_have gives ripple_N or replicate, not '{keyword}'");
        return new Parameters(keyword, parameters.OptionalFilter("filter"));
    }

    public override string Describe(Parameters parameters, Views.EffectText text)
    {
        // With no filter, the text covers every spell the controller casts.
        var spells = parameters.Filter is { } filter ? $"each {filter.Describe()} spell you cast has" : "spells you cast have";
        return parameters.Keyword == Replicate
            ? spells + " replicate. The replicate cost is equal to its mana cost"
            : spells + " " + Keywords.Display(parameters.Keyword).ToLowerInvariant();
    }
}

/// <summary>
/// "Damage can't be prevented this turn": a timed rule.
/// </summary>
public sealed class DamageCantBePreventedEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.DamageCantBePrevented;

    public override void Resolve(EffectContext context, Nothing parameters) =>
        context.Engine.GrantRule(Kind);

    public override string Describe(Nothing parameters, Views.EffectText text) =>
        "damage can't be prevented this turn";
}

/// <summary>
/// "Prevent all combat damage that would be dealt this turn [except by ...]": a timed rule.
/// </summary>
public sealed class PreventCombatDamageEffect : Effect<CardFilter?>
{
    public override EffectKind Kind => EffectKind.PreventCombatDamage;

    protected override CardFilter? ReadParameters(ScriptParameters parameters) =>
        parameters.OptionalFilter("except");

    /// <summary>
    /// A null exception filter prevents all combat damage this turn.
    /// </summary>
    public override void Resolve(EffectContext context, CardFilter? except) =>
        context.Engine.GrantRule(Kind, filter: except, context: context);

    public override string Describe(CardFilter? except, Views.EffectText text) =>
        except is null
            ? "prevent all combat damage this turn"
            : "prevent all combat damage this turn except what " + except.Describe() + " would deal";
}
