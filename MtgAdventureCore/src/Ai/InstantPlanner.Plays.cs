using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Ai;

internal sealed partial class InstantPlanner
{
    private readonly MistakeRoller _mistakes;
    private readonly CombatPlanner _combat;

    public InstantPlanner(MistakeRoller mistakes, CombatPlanner combat)
    {
        _mistakes = mistakes;
        _combat = combat;
    }

    /// <summary>
    /// With something on the stack: counter an opposing spell that hurts or costs three or more, else
    /// use an ability that saves what the stack threatens.
    /// </summary>
    public PlannedPlay? Respond(DuelView view, IReadOnlyList<GameAction> legal)
    {
        var plays = Aiming.Plays(view, legal);
        var top = view.Stack[^1];
        if (!BoardFacts.IsAlly(view, top.Controller) && (top.IsHarmful || top.ManaValue >= 3)
            && plays.FirstOrDefault(play => play.Ability is { Effect: EffectKind.Counter, TargetsSpell: true }) is { } counter
            && !_mistakes.Slips(AiMistake.LooseCounter, top.Id))
            return new(counter.Action, Target.Object(top.Id));
        return Abilities(view, plays, view.ActiveSeat == view.ViewerSeat, !BoardFacts.IsAlly(view, view.ActiveSeat));
    }

    /// <summary>
    /// With an empty stack: the first activation worth using now, else an instant at an opponent's end
    /// step (earlier when the AI slips into an early trick).
    /// </summary>
    public PlannedPlay? Choose(DuelView view, IReadOnlyList<GameAction> legal)
    {
        var plays = Aiming.Plays(view, legal);
        var isOpponentsTurn = !BoardFacts.IsAlly(view, view.ActiveSeat);
        if (Abilities(view, plays, view.ActiveSeat == view.ViewerSeat, isOpponentsTurn) is { } activation)
            return activation;
        if (!isOpponentsTurn)
            return null;
        foreach (var play in plays.Where(play => play.Action.Kind == GameActionKind.CastSpell && !play.Ability.AiAvoids))
        {
            if (view.Step != Step.End && !_mistakes.Slips(AiMistake.EarlyTrick, play.Source.Id))
                continue;
            if (!play.Ability.HasTarget)
                return new(play.Action);
            if ((play.Ability.IsHarmful ? Aiming.Harm(view, play) : Aiming.Help(view, play)) is { } target)
                return new(play.Action, target);
        }
        return null;
    }

    /// <summary>The permanent an attachment protects, or the source itself.</summary>
    private static CardView? Protected(DuelView view, CardView source) =>
        source.AttachedToId is { } host ? BoardFacts.FindCard(view, host) : source;

    /// <summary>The viewer's strongest creature with nothing attached to it.</summary>
    private static CardView? EquipHost(DuelView view) =>
        BoardFacts.Creatures(view, false).Where(card => card.Controller == view.ViewerSeat
            && view.Battlefield.All(other => other.AttachedToId != card.Id)).MaxBy(card => card.Power ?? 0);

    private static CardView? LicidHost(DuelView view, CardView source) =>
        BoardFacts.Creatures(view, false).Where(card => card.Controller == view.ViewerSeat && card.Id != source.Id).MaxBy(BoardFacts.Value);

    /// <summary>An untap that also makes the creature block (provoke) is an attack trick, not a way to ready a blocker.</summary>
    private static bool IsProvoke(AbilityView ability) => ability.GrantedRules.Contains(RuleKind.MustBlock);

    /// <summary>The viewer's most valuable tapped creature the ability reaches, while an opponent has creatures to block.</summary>
    private static CardView? ReadiedBlocker(DuelView view, Play play) =>
        BoardFacts.Creatures(view, false).Any(card => !BoardFacts.IsAlly(view, card.Controller))
            ? BoardFacts.Creatures(view, false).Where(card => card.Controller == view.ViewerSeat && card.IsTapped
                && (!play.Ability.HasTarget ? card.Id == play.Source.Id : Reaches(view, play, card))).MaxBy(BoardFacts.Value)
            : null;

    private static PlannedPlay Aimed(Play play, CardView card, int x) => new(play.Action, Target.Object(card.Id), X: x);

    private static bool IsWorthSearching(DuelView view, Play play) => BoardFacts.Me(view).LibraryCount > 0;

    private static bool IsWorthReturning(DuelView view, Play play) =>
        BoardFacts.Me(view).Graveyard.Any(card => card.Id != play.Source.Id && PlannedPlay.FitsFilter(play.Ability, card));

    /// <summary>The value of the cheapest permanent the cost could sacrifice; none at all is worth everything.</summary>
    private static double SacrificedWorth(DuelView view, Play play) =>
        view.Battlefield.Where(card => card.Controller == view.ViewerSeat && card.Id != play.Source.Id
            && (card.Types & play.Ability.SacrificeTypes) != 0).Select(BoardFacts.Value).DefaultIfEmpty(double.MaxValue).Min();

    /// <summary>Worth adding counters while the source holds fewer than three.</summary>
    private static bool IsWorthRecharging(DuelView view, Play play) => play.Source.Counters.Values.Sum() < 3;

    private static CardView? Shrouds(DuelView view, Play play) =>
        BoardFacts.Creatures(view, false).Where(card => card.Controller == view.ViewerSeat && Reaches(view, play, card)).MaxBy(BoardFacts.Value);

    /// <summary>The viewer's most valuable creature that survives the damage dealt back.</summary>
    private static CardView? Fight(DuelView view, Play play, IReadOnlyList<CardView> creatures) =>
        creatures.Where(card => card.Controller == view.ViewerSeat && Reaches(view, play, card)
            && (card.Toughness ?? 0) - card.Damage > (play.Ability.DamageBack ?? 0)).MaxBy(BoardFacts.Value);

    /// <summary>A tapped land of the viewer's when one more mana casts a spell in hand.</summary>
    private static CardView? UntapsLandForCast(DuelView view)
    {
        var available = BoardFacts.AvailableMana(view, view.ViewerSeat);
        return view.Hand.Any(card => !card.IsLand && card.ManaValue == available + 1)
            ? view.Battlefield.FirstOrDefault(card => card.IsLand && card.IsTapped && card.Controller == view.ViewerSeat)
            : null;
    }

    /// <summary>The best creature card in the viewer's graveyard, when it is worth more than the sacrifice.</summary>
    private static CardView? Reanimates(DuelView view, Play play) =>
        BoardFacts.Me(view).Graveyard.Where(card => card.IsCreature && PlannedPlay.FitsFilter(play.Ability, card)
            && BoardFacts.Value(card) > SacrificedWorth(view, play)).MaxBy(BoardFacts.Value);

    /// <summary>
    /// At an opponent's end step: a harmful or exiling ability aims at the best card in an opponent's
    /// graveyard, any other at the best card in the viewer's own.
    /// </summary>
    private static PlannedPlay? GraveyardAim(DuelView view, Play play, bool atOwnEnd)
    {
        if (!atOwnEnd)
            return null;
        var harmful = play.Ability.IsHarmful || play.Ability.Destination == Zone.Exile;
        return view.Players.Where(player => BoardFacts.IsAlly(view, player.Seat) != harmful).SelectMany(player => player.Graveyard)
            .Where(card => PlannedPlay.FitsFilter(play.Ability, card)).MaxBy(BoardFacts.Value) is { } card
            ? new(play.Action, Target.Object(card.Id))
            : null;
    }

    /// <summary>A land is worth cycling once five lands are out; a spell when it costs more than the lands plus two.</summary>
    private static bool IsWorthCycling(DuelView view, CardView source) =>
        source.IsLand ? BoardFacts.LandCount(view, view.ViewerSeat) >= 5 : source.ManaValue > BoardFacts.LandCount(view, view.ViewerSeat) + 2;

    /// <summary>A spell that can't be cast now and won't be for turns.</summary>
    private static bool IsDeadSpell(DuelView view, CardView card, List<Play> plays) =>
        !card.IsLand && card.ManaValue > BoardFacts.LandCount(view, view.ViewerSeat) + 3
        && !plays.Any(play => play.Action.Kind == GameActionKind.CastSpell && play.Action.ObjectId == card.Id);

    /// <summary>An unblocked attacker of the viewer's worth less than the card swapped in for it.</summary>
    private static CardView? NinjutsuSwap(DuelView view, CardView source) =>
        view.Battlefield.Where(card => card.Controller == view.ViewerSeat && card.IsAttacking && !BoardFacts.IsBlocked(view, card.Id)
            && BoardFacts.Value(card) < BoardFacts.Value(source)).MinBy(BoardFacts.Value);

    /// <summary>Whether destroying everything the filter takes costs the opponents half as much again as the viewer.</summary>
    private static bool IsWorthDestroyingAll(DuelView view, AbilityView ability, CardView source)
    {
        var hit = view.Battlefield.Where(card => card.Id != source.Id && PlannedPlay.FitsFilter(ability, card)).ToList();
        return hit.Where(card => !BoardFacts.IsAlly(view, card.Controller)).Sum(BoardFacts.Value)
            > 1.5 * hit.Where(card => BoardFacts.IsAlly(view, card.Controller)).Sum(BoardFacts.Value);
    }

    /// <summary>The most valuable opposing creature the counters kill.</summary>
    private static CardView? Shrinks(DuelView view, Play play, IReadOnlyList<CardView> creatures) =>
        creatures.Where(card => !BoardFacts.IsAlly(view, card.Controller) && Reaches(view, play, card)
            && (card.Toughness ?? 0) <= (play.Ability.CounterAmount ?? play.Ability.Amount)).MaxBy(BoardFacts.Value);

    private static bool Reaches(DuelView view, Play play, CardView card) => Aiming.Reaches(view, play.Ability, card);

    /// <summary>Whether untapping the viewer's lands lets it cast a spell in hand it can't cast now.</summary>
    private static bool UntapsLandsForCast(DuelView view, AbilityView ability) =>
        view.Hand.Any(card => !card.IsLand && card.ManaValue > BoardFacts.AvailableMana(view, view.ViewerSeat)
            && card.ManaValue <= BoardFacts.LandCount(view, view.ViewerSeat) - ability.ManaCost);

    /// <summary>Whether a sweep takes more from the opponents than from the viewer.</summary>
    private static bool IsWorthSweeping(DuelView view, AbilityView ability, IReadOnlyList<CardView> creatures)
    {
        var hit = creatures.Where(card => PlannedPlay.FitsFilter(ability, card)).ToList();
        return hit.Where(card => !BoardFacts.IsAlly(view, card.Controller)).Sum(BoardFacts.Value)
            > hit.Where(card => BoardFacts.IsAlly(view, card.Controller)).Sum(BoardFacts.Value);
    }

    /// <summary>The active opponent's untapped lands the ability reaches, as many as it targets.</summary>
    private static List<Target>? LandsToTap(DuelView view, Play play) =>
    [
        .. view.Battlefield.Where(card => card.IsLand && !card.IsTapped && card.Controller == view.ActiveSeat && Reaches(view, play, card))
            .Take(Math.Max(1, play.Ability.TargetCount)).Select(card => Target.Object(card.Id)),
    ];

    /// <summary>A harmful aim when the timing is right; the AI may slip into a loose one.</summary>
    private Target? HarmfulAim(DuelView view, AbilityView ability, Play play, IReadOnlyList<CardView> creatures, bool timing) =>
        timing ? Aiming.Harm(view, play, _mistakes.Slips(AiMistake.LooseTarget, play.Source.Id)) : null;
}
