/*
 * On resolution, asks the engine to grant the controller the LifeForMana rule; the text says 1
 * life may be paid for {C} until end of turn.
 */
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class LifeForManaEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.LifeForMana;

    public override void Resolve(EffectContext context, Nothing parameters) =>
        context.Engine.GrantRule(EffectKind.LifeForMana, context.Controller);

    public override string Describe(Nothing parameters, EffectText text) =>
        "until end of turn, any time you could activate a mana ability, you may pay 1 life to add {C}";
}
