using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;
using System.Collections.Immutable;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Add one mana of the color chosen on the source, optionally choosing a new random color afterwards.</summary>
public sealed class AddManaOfChosenColorEffect : Effect<bool>
{
    public override EffectKind Kind => EffectKind.AddManaOfChosenColor;

    /// <summary>
    /// The flag is the whole parameter set. Rechooses matches EffectDefinition&lt;bool&gt; with
    /// Parameters true, so changing this type would make that check always false.
    /// </summary>
    protected override bool ReadParameters(ScriptParameters parameters) => parameters.Flag("rechoose");

    public override string Describe(bool rechooses, EffectText text) =>
        rechooses
            ? "add one mana of the chosen color, then choose a random color"
            : "add one mana of the chosen color";

    /// <summary>Whether the effect chooses a new color after adding mana.</summary>
    public static bool Rechooses(EffectDefinition effect) =>
        effect is EffectDefinition<bool> { Effect: AddManaOfChosenColorEffect, Parameters: true };

    /// <summary>The color chosen on the source, if any.</summary>
    public static ManaColor? Color(GameObject source) => source.Choice.Color;
}
