/*
 * Declares a static player rule that makes permanents and spells matching a filter colorless
 * sources of damage. Only parameter reading and rules text are defined here, and the filter is
 * required.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ColorlessDamageSourcesEffect : Effect<ColorlessDamageSourcesEffect.Parameters>
{
    public sealed record Parameters(CardFilter Filter);

    public override EffectKind Kind => EffectKind.ColorlessDamageSources;

    public override bool CanBeStatic => true;
    public override bool IsPlayerRule => true;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.OptionalFilter("filter") ?? throw new FormatException("colorless_damage_sources needs filter="));

    public override string Describe(Parameters parameters, EffectText text) =>
        $"{parameters.Filter.Describe()} permanents and spells are colorless sources of damage";
}
