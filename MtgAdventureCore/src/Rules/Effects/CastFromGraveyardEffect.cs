/*
 * A static player rule whose only parameter is a card filter, "card" by default. It lets you cast
 * matching spells from your graveyard.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class CastFromGraveyardEffect : Effect<CardFilter>
{
    public override EffectKind Kind => EffectKind.CastFromGraveyard;
    public override bool CanBeStatic => true;
    public override bool IsPlayerRule => true;

    protected override CardFilter ReadParameters(ScriptParameters parameters) => parameters.Filter("filter", "card");

    public override string Describe(CardFilter filter, EffectText text) => "you may cast " + filter.Describe() + " spells from your graveyard";
}
