/*
 * Makes creatures block an attacker during combat. The parameters name the blockers (defaulting to
 * target), the attacker (defaulting to chosen) and the put flag. Resolving hands each
 * blocker–attacker pair to the engine's AddBlock and passes the put flag along.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Has the referenced creature block the attacker, or, with put, puts every referenced creature onto the battlefield's combat as a blocker of it.</summary>
public sealed class BlockEffect : Effect<BlockEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.Block;

    protected override Parameters ReadParameters(ScriptParameters parameters) => new(
        parameters.Reference("what", "target"),
        parameters.Reference("attacker", "chosen"),
        parameters.Flag("put"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // Only the first object behind the attacker reference is used; if that reference yields
        // nothing, no block is made.
        var attacker = context.Objects(parameters.Attacker).FirstOrDefault();
        if (attacker == null)
            return;
        // Without put only the first referenced creature blocks; with put every referenced
        // creature is made a blocker.
        var blockers = parameters.IsPut ? context.Objects(parameters.What) : context.Objects(parameters.What).Take(1);
        foreach (var blocker in blockers)
            context.Engine.AddBlock(blocker.Id, attacker.Id, parameters.IsPut);
    }

    public override string Describe(Parameters parameters, EffectText text) => parameters.IsPut
        ? text.Who(parameters.What) + " is blocking " + text.Who(parameters.Attacker)
        : text.Does(parameters.What, "block") + " " + text.Who(parameters.Attacker);

    public sealed record Parameters(Reference What, Reference Attacker, bool IsPut);
}
