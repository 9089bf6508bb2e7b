/*
 * Exchanges ownership of two referenced objects on behalf of the controller and is marked harmful.
 * Only the first object of each reference is used, and several cases end the effect without any
 * change.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ExchangeOwnershipEffect : Effect<ExchangeOwnershipEffect.Parameters>
{
    public sealed record Parameters(Reference What, Reference With);

    public override EffectKind Kind => EffectKind.ExchangeOwnership;
    public override bool IsHarmful => true;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Reference("what", "target"), parameters.Reference("with", "this_card"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        var target = context.Objects(parameters.What).FirstOrDefault();
        if (target is null) return;
        var other = context.Objects(parameters.With).FirstOrDefault();
        // Nothing happens if either object is missing, if both references resolve to the same
        // object, or if the controller already owns the target.
        if (other is null || target.Id == other.Id || target.Owner == context.Controller) return;

        context.Engine.ExchangeOwnership(target.Id, other.Id, context.Controller);
    }

    public override string Describe(Parameters parameters, EffectText text) =>
        $"exchange ownership of {text.Who(parameters.What)} and {text.Who(parameters.With)}";
}
