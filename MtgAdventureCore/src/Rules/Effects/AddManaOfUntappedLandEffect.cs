using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Add one mana of any type that an untapped land the controller controls could produce.</summary>
public sealed class AddManaOfUntappedLandEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.AddManaOfUntappedLand;

    /// <summary>
    /// The text is fixed and says "that land", so it reads correctly only after text naming the
    /// land.
    /// </summary>
    public override string Describe(Nothing parameters, EffectText text) =>
        "add one mana of any type that land could produce";
}
