using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;
using System;
using System.Collections.Immutable;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Until end of turn, lands the controller taps for mana produce other mana instead.</summary>
public sealed class LandManaEffect : Effect<LandManaEffect.Parameters>
{
    private const string ChosenWord = "chosen";
    private const string AnyOneWord = "one_of_any_color";

    /// <summary>
    /// This order maps ChosenNumber to a color: 0 is White and 4 is Green. Reordering it changes
    /// which color each chosen number gives.
    /// </summary>
    private static readonly ManaColor[] ChoiceOrder =
        [ManaColor.White, ManaColor.Blue, ManaColor.Black, ManaColor.Red, ManaColor.Green];

    public sealed record Parameters(CardFilter Land, ManaColor To, bool IsChosen = false, bool IsOneOfAnyColor = false);

    public override EffectKind Kind => EffectKind.LandMana;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    /// <summary>to: the letter of the mana type lands produce instead. chosen: the color chosen when the effect resolves.
    /// one_of_any_color: one mana of a color of the controller's choice instead of any other type and amount.</summary>
    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        // With no "to" lands make colorless mana ("C"), and with no "land" filter the filter text
        // is "land".
        var to = parameters.Text("to", "C");
        var land = parameters.Filter("land", "land");
        // The two words are tried before letters. For either word, To is Colorless and the flag
        // decides the mana. Anything else must be one parsable letter, or it throws.
        return to switch
        {
            ChosenWord => new Parameters(land, ManaColor.Colorless, IsChosen: true),
            AnyOneWord => new Parameters(land, ManaColor.Colorless, IsOneOfAnyColor: true),
            _ when to.Length == 1 && ManaColorExtensions.TryParseLetter(to[0], out var color) => new Parameters(land, color),
            _ => throw new FormatException($"to={to} is not a mana type"),
        };
    }

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // ChosenNumber is clamped to 0..4, so -1 gives White and 7 gives Green instead of indexing
        // out of range.
        var mana = parameters.IsChosen
            ? ChoiceOrder[Math.Clamp(context.ChosenNumber, 0, ChoiceOrder.Length - 1)]
            : parameters.To;
        // Each resolution adds another rule for this turn, keeping the source and controller. When
        // IsOneOfAnyColor is set, the stored mana is Colorless.
        context.State.LandManaThisTurn.Add(new LandManaRule(parameters.Land, mana, context.SourceObjectId, context.Controller)
        {
            IsOneOfAnyColor = parameters.IsOneOfAnyColor,
        });
    }

    public override string Describe(Parameters parameters, EffectText text)
    {
        // Lands produce one mana of a color of the controller's choice instead of their own mana and amount.
        if (parameters.IsOneOfAnyColor)
            return $"until end of turn, if you tap {FilterPhrase.Article(parameters.Land.Describe())} for mana, it produces one mana of a color of your choice instead of any other type and amount";
        // With chosen, the text stays generic because the color is only known at resolution.
        var mana = parameters.IsChosen ? "mana of the chosen color"
            : parameters.To == ManaColor.Colorless ? "colorless mana"
            : parameters.To.ToString().ToLowerInvariant() + " mana";
        return $"{parameters.Land.DescribePlural()} tapped for mana produce {mana} instead";
    }
}
