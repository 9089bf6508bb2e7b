using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Reveal the reference's cards to all players. Revealing moves nothing and changes no state;
/// it just lets other clients show the cards.
/// </summary>
public sealed class RevealEffect : Effect<Reference>
{
    public override EffectKind Kind => EffectKind.Reveal;

    /// <summary>
    /// When no "what" is given, the reference defaults to "chosen".
    /// </summary>
    protected override Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("what", "chosen");

    public override void Resolve(EffectContext context, Reference what)
    {
        // One reveal per owner of the cards.
        foreach (IGrouping<int, GameObject> drawer in context.Objects(what).GroupBy(card => card.Owner))
        {
            // Names are joined in reference order. For example, two cards give "A, B".
            string cards = string.Join(", ", drawer.Select(card => card.Definition.Name));
            context.Engine.RevealToAll(
                $"{context.State.Player(drawer.Key).Name} reveals {cards}.",
                drawer.Select(card => card.Id));
        }
    }

    public override string Describe(Reference what, EffectText text) => "reveal " + text.Who(what);
}
