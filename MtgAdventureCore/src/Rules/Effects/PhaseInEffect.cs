/*
 * Phases back in each selected object that is currently in the phased-out zone, with the selection
 * read from the script's "target" parameter.
 */
using System.Linq;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class PhaseInEffect : Effect<AffectedParameters>
{
    public override EffectKind Kind => EffectKind.PhaseIn;

    protected override AffectedParameters ReadParameters(ScriptParameters parameters) =>
        AffectedParameters.Read(parameters, "target");

    public override void Resolve(EffectContext context, AffectedParameters parameters)
    {
        // Objects not phased out are skipped. ToList takes a snapshot before any PhaseIn call
        // moves an object out of that zone during the loop.
        foreach (var item in context.Objects(parameters.What)
            .Where(item => item.Zone == Zone.PhasedOut)
            .ToList())
        {
            context.Engine.PhaseIn(item.Id);
        }
    }

    public override string Describe(AffectedParameters parameters, EffectText text) =>
        text.Does(parameters.What, "phase in");

    public override EffectFocus Focus(AffectedParameters parameters) => parameters.Focus(0);
}
