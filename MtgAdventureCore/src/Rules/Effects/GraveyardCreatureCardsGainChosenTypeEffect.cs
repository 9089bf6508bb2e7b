using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "Each creature card in your graveyard has the chosen creature type in addition to its other types",
/// as a player rule.
/// </summary>
public sealed class GraveyardCreatureCardsGainChosenTypeEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.GraveyardCreatureCardsGainChosenType;

    /// <summary>
    /// This effect has no parameters and defines only its kind and text. It only acts while it is
    /// held as a static player rule.
    /// </summary>
    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    public override string Describe(Nothing parameters, EffectText text)
        => "each creature card in your graveyard has the chosen creature type in addition to its other types";
}
