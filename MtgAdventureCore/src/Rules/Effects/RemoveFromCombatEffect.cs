/*
 * Takes the referenced permanents out of combat. Each one still on the battlefield is handed to
 * the engine's RemoveBlockerFromCombat, and the effect is flagged harmful.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Removes the referenced permanents from combat; creatures only they blocked become unblocked.</summary>
public sealed class RemoveFromCombatEffect : Effect<RemoveFromCombatEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.RemoveFromCombat;
    public override bool IsHarmful => true;

    /// <summary>
    /// The what reference defaults to target.
    /// </summary>
    protected override Parameters ReadParameters(ScriptParameters parameters) => new(parameters.Reference("what", "target"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // Objects that are no longer on the battlefield are skipped, and ToList fixes the set
        // before the engine starts changing combat.
        foreach (var objectId in context.Objects(parameters.What).Where(item => item.Zone == Zone.Battlefield).ToList())
            context.Engine.RemoveBlockerFromCombat(objectId.Id);
    }

    public override string Describe(Parameters parameters, EffectText text) => "remove " + text.Who(parameters.What) + " from combat; creatures only it blocked become unblocked";

    public sealed record Parameters(Reference What);
}
