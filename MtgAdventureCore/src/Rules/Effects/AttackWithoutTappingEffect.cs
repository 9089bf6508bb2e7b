using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Attacking doesn't cause creatures the source's controller controls to tap this combat while the source is untapped.</summary>
public sealed class AttackWithoutTappingEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.AttackWithoutTapping;

    /// <summary>
    /// Keyed by source, so resolving again from the same source overwrites rather than adds an
    /// entry.
    /// </summary>
    public override void Resolve(EffectContext context, Nothing parameters) =>
        context.State.Combat.UntappedAttackSources[context.SourceObjectId] = context.Controller;

    public override string Describe(Nothing parameters, EffectText text) => "attacking doesn't cause creatures you control to tap this combat if this is untapped";
}
