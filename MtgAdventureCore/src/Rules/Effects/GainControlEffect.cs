/*
 * Gives control of the affected permanent to the controller of the value context, as one
 * control-layer modification yielded from StaticModifications; the effect is flagged harmful and
 * may be used as a static ability.
 */
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>"You control it" as a control-layer modification, also usable as a static ability.</summary>
public sealed class GainControlEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.GainControl;
    public override bool IsHarmful => true;
    public override bool CanBeStatic => true;

    public override IEnumerable<ContinuousModification> StaticModifications(Nothing parameters, ValueContext context)
    {
        yield return new ContinuousModification(EffectLayer.Control) { SetController = context.Controller };
    }

    public override string Describe(Nothing parameters, EffectText text) => "you control it";
}
