/*
 * Phases out the permanents chosen by the "target" parameter and can tie them to the source object
 * leaving the battlefield. The effect counts as harmful, and it reports doing nothing when the
 * selection affects nothing.
 */
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class PhaseOutEffect : Effect<PhaseOutEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.PhaseOut;

    public override bool IsHarmful => true;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(AffectedParameters.Read(parameters, "target"), parameters.Flag("until_source_leaves"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // With the until-source-leaves flag set, nothing phases out if the source is already off
        // the battlefield.
        if (parameters.UntilSourceLeaves && !context.Engine.IsOnBattlefield(context.SourceObjectId))
        {
            return;
        }

        foreach (var objectId in parameters.Affected.Permanents(context))
        {
            // The source id is passed only under that flag, linking each phased-out permanent to
            // the source; null means no such link.
            context.Engine.PhaseOut(objectId, false, parameters.UntilSourceLeaves
                ? context.SourceObjectId
                : null);
        }
    }

    public override bool DoesNothing(EffectContext context, Parameters parameters) =>
        parameters.Affected.AffectsNothing(context, null);

    public override string Describe(Parameters parameters, EffectText text) => text.Does(
        parameters.Affected.What,
        parameters.UntilSourceLeaves ? "phase out until this leaves the battlefield" : "phase out");

    public override EffectFocus Focus(Parameters parameters) => parameters.Affected.Focus(0);

    public sealed record Parameters(AffectedParameters Affected, bool UntilSourceLeaves);
}
