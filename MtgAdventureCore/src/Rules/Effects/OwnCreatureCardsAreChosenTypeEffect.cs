using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "Creature spells you control and creature cards you own that aren't on the battlefield are the
/// chosen type", as a player rule.
/// </summary>
public sealed class OwnCreatureCardsAreChosenTypeEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.OwnCreatureCardsAreChosenType;

    /// <summary>
    /// This effect has no parameters and defines only its kind and text. It only acts while it is
    /// held as a static player rule.
    /// </summary>
    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    public override string Describe(Nothing parameters, EffectText text)
        => "creature spells you control and creature cards you own that aren't on the battlefield " +
           "are the chosen type";
}
