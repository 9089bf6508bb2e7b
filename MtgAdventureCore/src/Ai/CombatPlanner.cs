using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Ai;

/// <summary>Plans attacks and blocks.</summary>
internal sealed class CombatPlanner(MistakeRoller mistakes)
{
    /// <summary>
    /// The attackers: every creature that no untapped opposing creature can block and kill without
    /// dying, all of them when their power is lethal, and trades when the style is aggressive.
    /// A defensive style keeps its best creature home while the opponents' power threatens half its life.
    /// </summary>
    public HashSet<int> PlanAttack(DuelView view, IReadOnlyList<CardView> candidates)
    {
        var blockers = BoardFacts.Creatures(view, true).Where(card => !BoardFacts.IsAlly(view, card.Controller)).ToList();
        var defender = BoardFacts.WeakestOpponent(view);
        var lethal = candidates.Sum(card => card.Power ?? 0) - blockers.Count * candidates.Select(card => card.Power ?? 0).DefaultIfEmpty().Max()
            >= defender.Life;
        var attack = new HashSet<int>();
        foreach (var attacker in candidates.Where(card => (card.Power ?? 0) > 0))
        {
            var dies = blockers.Any(blocker => (blocker.Power ?? 0) >= (attacker.Toughness ?? 0));
            var trades = blockers.Any(blocker => (attacker.Power ?? 0) >= (blocker.Toughness ?? 0) && BoardFacts.Value(blocker) >= BoardFacts.Value(attacker));
            if (lethal || !dies || trades && mistakes.Profile.Style == AiStyle.Aggressive
                || mistakes.Slips(AiMistake.PointlessAttack, attacker.Id))
                attack.Add(attacker.Id);
        }
        var threat = BoardFacts.Creatures(view, false).Where(card => !BoardFacts.IsAlly(view, card.Controller)).Sum(card => card.Power ?? 0);
        if (!lethal && mistakes.Profile.Style == AiStyle.Defensive && threat * 2 >= BoardFacts.Me(view).Life
            && candidates.Where(card => attack.Contains(card.Id)).MaxBy(BoardFacts.Value) is { } keeper)
            attack.Remove(keeper.Id);
        return attack;
    }

    /// <summary>
    /// The blocks, biggest attacker first: a blocker that kills it and lives, else one that trades for
    /// something worth as much, else the cheapest chump block when the unblocked damage would be lethal.
    /// </summary>
    public List<(int Blocker, int Attacker)> PlanBlocks(DuelView view, IReadOnlyList<(int Blocker, int Attacker)> possible)
    {
        var plan = new List<(int Blocker, int Attacker)>();
        var used = new HashSet<int>();
        var attackers = possible.Select(pair => pair.Attacker).Distinct().Select(id => BoardFacts.FindCard(view, id)).OfType<CardView>()
            .OrderByDescending(card => card.Power ?? 0).ToList();
        var unblocked = attackers.Sum(card => card.Power ?? 0);
        foreach (var attacker in attackers)
        {
            var blockers = possible.Where(pair => pair.Attacker == attacker.Id && !used.Contains(pair.Blocker))
                .Select(pair => BoardFacts.FindCard(view, pair.Blocker)).OfType<CardView>().ToList();
            var kills = blockers.Where(blocker => (blocker.Power ?? 0) >= (attacker.Toughness ?? 0)).ToList();
            var chosen = kills.Where(blocker => (blocker.Toughness ?? 0) > (attacker.Power ?? 0)).MinBy(BoardFacts.Value)
                ?? kills.Where(blocker => BoardFacts.Value(blocker) <= BoardFacts.Value(attacker)).MinBy(BoardFacts.Value)
                ?? (unblocked >= BoardFacts.Me(view).Life ? blockers.MinBy(BoardFacts.Value) : null);
            if (chosen is null || mistakes.Slips(AiMistake.ShallowCombat, attacker.Id))
                continue;
            plan.Add((chosen.Id, attacker.Id));
            used.Add(chosen.Id);
            unblocked -= attacker.Power ?? 0;
        }
        return plan;
    }
}
