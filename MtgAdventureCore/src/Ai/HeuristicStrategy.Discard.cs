/*
 * Picks the AI's discard from the legal discard actions by taking the highest score: a land scores
 * high when the hand holds more than two lands and low otherwise, and any other card scores its
 * mana value.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;
using MtgAdventure.Core.Content;
using RuleZone = MtgAdventure.Core.Rules.Zone;

namespace MtgAdventure.Core.Ai;

public sealed partial class HeuristicStrategy
{
    private static GameAction ChooseDiscard(DuelView view, IReadOnlyList<GameAction> legal)
    {
        int landCount = view.Hand.Count(card => card.IsLand);
        return legal.Where(action => action.Kind == GameActionKind.Discard)
            .OrderByDescending(action =>
            {
                var card = BoardFacts.FindCard(view, action.ObjectId);
                // With three lands in hand, a land scores 100 and is discarded before a five-mana
                // spell; with two lands, a land scores -100 and is kept.
                return card.IsLand ? (landCount <= 2 ? -100 : 100) : card.ManaValue;
            })
            .FirstOrDefault();
    }
}
