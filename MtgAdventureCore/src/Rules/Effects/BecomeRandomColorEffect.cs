/*
 * Turns the affected permanents into one randomly rolled color. The state's random source picks
 * one of the non-colorless entries of ManaColorExtensions.All, and that color is applied to every
 * affected permanent through a single continuous effect in the color layer.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>The affected permanents become one randomly chosen color.</summary>
public sealed class BecomeRandomColorEffect : Effect<AffectedParameters>
{
    public override EffectKind Kind => EffectKind.BecomeRandomColor;

    protected override AffectedParameters ReadParameters(ScriptParameters parameters) => AffectedParameters.Read(parameters, "target");

    public override void Resolve(EffectContext context, AffectedParameters parameters)
    {
        var colors = ManaColorExtensions.All.Where(color => color != ManaColor.Colorless).ToList();
        // The roll is made once, so every affected permanent ends up with the same color;
        // colorless was filtered out above, so it can't be rolled.
        var color = colors[context.State.Random.NextInt(colors.Count)];
        context.Engine.AddContinuousEffect(context.SourceObjectId, parameters.Permanents(context),
            [new ContinuousModification(EffectLayer.Color) { SetColors = color.ToFlag() }]);
    }

    public override string Describe(AffectedParameters parameters, EffectText text) => text.Does(parameters.What, "become") + " a random color";
}
