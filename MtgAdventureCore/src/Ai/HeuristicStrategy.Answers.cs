using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Ai;

/// <summary>The answers to requests, each one of the legal actions it is handed (or null to leave it to the fallback).</summary>
public sealed partial class HeuristicStrategy
{
    /// <summary>What a land is worth to its owner: much while the lands are few, a little once there are enough.</summary>
    private static double Worth(DuelView view, CardView card) =>
        BoardFacts.LandCount(view, card.Controller) < 4 ? CardWorth : LandFloor / 3;

    /// <summary>The planned target for the source first, else the target that hurts opponents (or helps allies) most.</summary>
    private GameAction? ChooseTarget(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var targets = legal.Where(action => action.Kind == GameActionKind.ChooseTarget && action.Target is not null).ToList();
        if (_plannedTargets.Remove(request.SourceObjectId, out var planned)
            || _laterTargets.TryGetValue(request.SourceObjectId, out var later) && later.TryDequeue(out planned))
        {
            if (targets.FirstOrDefault(action => action.Target == planned) is { } chosen)
                return chosen;
        }
        if (targets.Count > 1 && _mistakes.Slips(AiMistake.LooseTarget, request.SourceObjectId))
            return targets[0];
        return targets.MaxBy(action => TargetScore(view, action.Target!.Value, request.Ability));
    }

    /// <summary>
    /// How much a target serves: for harm, the share of an opponent's life the ability takes, or the value
    /// of an opposing permanent (a quarter of it when the ability's damage won't kill it); for help, the
    /// reverse. Allies are never harmed, opponents never helped.
    /// </summary>
    private static double TargetScore(DuelView view, Target target, AbilityView? ability)
    {
        var harmful = ability?.IsHarmful ?? false;
        var amount = ability?.Amount ?? 0;
        if (target.Seat is { } seat)
        {
            var ally = BoardFacts.IsAlly(view, seat);
            var life = view.Players[seat].Life;
            return harmful
                ? (ally ? -HostSideWeight : amount >= life ? HostSideWeight : amount * LifeHarmScale / Math.Max(1, life))
                : (ally ? 1 : -HostSideWeight);
        }
        if (target.ObjectId is not { } id || BoardFacts.FindCard(view, id) is not { } card)
            return -HostSideWeight;
        if (harmful == BoardFacts.IsAlly(view, card.Controller))
            return -BoardFacts.Value(card);
        var survives = harmful && ability!.Effect == Rules.Effects.EffectKind.DealDamage && card.IsCreature
            && amount + card.Damage < (card.Toughness ?? 0);
        return survives ? BoardFacts.Value(card) / 4 : BoardFacts.Value(card);
    }

    /// <summary>Toggles the planned attackers one at a time, then confirms.</summary>
    private GameAction? ChooseAttacker(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var toggles = legal.Where(action => action.Kind == GameActionKind.ToggleAttacker).ToList();
        _attackPlan ??= _combat.PlanAttack(view,
            [.. toggles.Select(action => BoardFacts.FindCard(view, action.ObjectId)).OfType<CardView>().DistinctBy(card => card.Id)]);
        var selected = request.SelectedAttackers ?? request.Selected ?? [];
        return toggles.FirstOrDefault(action => _attackPlan.Contains(action.ObjectId) && !selected.Contains(action.ObjectId))
            ?? legal.FirstOrDefault(action => action.Kind == GameActionKind.ConfirmAttackers);
    }

    /// <summary>Assigns the planned blocks one at a time, then confirms.</summary>
    private GameAction? ChooseBlocker(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var assigns = legal.Where(action => action.Kind == GameActionKind.AssignBlocker).ToList();
        _blockPlan ??= _combat.PlanBlocks(view, [.. assigns.Select(action => (action.ObjectId, action.OtherObjectId))]);
        return assigns.FirstOrDefault(action => _blockPlan.Contains((action.ObjectId, action.OtherObjectId))
                && _blocksMadeThisTurn.Add((action.OtherObjectId, action.ObjectId)))
            ?? legal.FirstOrDefault(action => action.Kind == GameActionKind.ConfirmBlockers);
    }

    /// <summary>Pays the life as it enters while the life kept allows and it is the AI's own turn, else enters tapped.</summary>
    private GameAction? ChooseEntryLifeOrTapped(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var paysLife = view.ActiveSeat == view.ViewerSeat && BoardFacts.Me(view).Life - request.Count >= _mistakes.LifeToKeep;
        return Option(legal, paysLife ? 0 : 1) ?? legal.FirstOrDefault(action => action.Kind == GameActionKind.ChooseOption);
    }

    /// <summary>The AI's most common color, or creature type, when asked for one; otherwise the first option.</summary>
    private GameAction? ChooseOption(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var options = legal.Where(action => action.Kind == GameActionKind.ChooseOption).ToList();
        var mine = view.Battlefield.Where(card => card.Controller == view.ViewerSeat).Concat(view.Hand).ToList();
        var wanted = request.Purpose switch
        {
            ChoicePurpose.Color or ChoicePurpose.ManaColor => ManaColors.Exactly
                .MaxBy(color => mine.Count(card => (card.Colors & color.ToFlag()) != 0)).ToString(),
            ChoicePurpose.CreatureType or ChoicePurpose.TokenCreatureType => mine.Where(card => card.IsCreature)
                .SelectMany(card => card.Subtypes).GroupBy(type => type, StringComparer.OrdinalIgnoreCase)
                .MaxBy(group => group.Count())?.Key,
            _ => null,
        };
        return options.FirstOrDefault(action => wanted is not null
                && string.Equals(request.Options?.ElementAtOrDefault(action.Position), wanted, StringComparison.OrdinalIgnoreCase))
            ?? options.FirstOrDefault();
    }

    /// <summary>The planned X; for life, the most the life kept allows; otherwise the largest number.</summary>
    private GameAction? ChooseNumber(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var numbers = legal.Where(action => action.Kind == GameActionKind.ChooseNumber).ToList();
        if (_plannedX.Remove(request.SourceObjectId, out var x) && numbers.FirstOrDefault(action => action.Amount == x) is { } planned)
            return planned;
        if (request.Purpose is ChoicePurpose.PayLife or ChoicePurpose.LifeBid or ChoicePurpose.LifeTotal or ChoicePurpose.LifeGift)
            return MostLifeKept(view, numbers);
        return numbers.MaxBy(action => action.Amount);
    }

    /// <summary>
    /// Chooses as few objects as it must: for a cost the least valuable of its own, otherwise the most
    /// valuable; then confirms.
    /// </summary>
    private GameAction? ChooseObjects(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var selected = request.Selected ?? [];
        var confirm = legal.FirstOrDefault(action => action.Kind == GameActionKind.ConfirmChoice);
        var toggles = legal.Where(action => action.Kind == GameActionKind.ToggleChoice && !selected.Contains(action.ObjectId)).ToList();
        if (selected.Count >= request.Minimum && confirm is not null || toggles.Count == 0)
            return confirm;
        var isCost = request.Purpose is ChoicePurpose.Sacrifice or ChoicePurpose.Discard or ChoicePurpose.SecondSacrifice
            or ChoicePurpose.ExileCost or ChoicePurpose.ReturnCost or ChoicePurpose.EntrySacrifice or ChoicePurpose.SwampSacrifice
            or ChoicePurpose.EquilibriumSacrifice or ChoicePurpose.AttackCostSacrifice or ChoicePurpose.TapCost;
        double Score(GameAction action) => (BoardFacts.FindCard(view, action.ObjectId)
            ?? request.HiddenCandidates?.FirstOrDefault(card => card.Id == action.ObjectId)) is { } card
                ? BoardFacts.Value(card) : 0;
        return isCost ? toggles.MinBy(Score) : toggles.MaxBy(Score);
    }

    /// <summary>Damage goes where it hurts an opponent most; once none is left to divide, the division is confirmed.</summary>
    private GameAction? DivideDamage(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var assigns = legal.Where(action => action.Kind == GameActionKind.AssignDamage && action.Target is not null).ToList();
        return request.Count > 0 && assigns.Count > 0
            ? assigns.MaxBy(action => TargetScore(view, action.Target!.Value, request.Ability ?? new AbilityView { IsHarmful = true, Amount = request.Count }))
            : legal.FirstOrDefault(action => action.Kind == GameActionKind.ConfirmChoice);
    }

    /// <summary>The most life the life kept allows.</summary>
    private GameAction? ChooseEntryLife(DuelView view, IReadOnlyList<GameAction> legal)
    {
        var options = legal.Where(action => action.Kind is GameActionKind.ChooseNumber or GameActionKind.ChooseOption).ToList();
        return MostLifeKept(view, options);
    }

    /// <summary>The largest amount of life the life kept allows paying, else the smallest offered.</summary>
    private GameAction? MostLifeKept(DuelView view, IReadOnlyList<GameAction> amounts) =>
        amounts.Where(action => BoardFacts.Me(view).Life - action.Amount >= _mistakes.LifeToKeep).MaxBy(action => action.Amount)
        ?? amounts.MinBy(action => action.Amount);

    /// <summary>Keeps a hand of five or fewer, or one with two lands or more and two spells or more.</summary>
    private static GameAction? ChooseMulligan(DuelView view, IReadOnlyList<GameAction> legal)
    {
        var lands = view.Hand.Count(card => card.IsLand);
        var keeps = view.Hand.Count <= 5 || lands >= 2 && view.Hand.Count - lands >= 2;
        return legal.FirstOrDefault(action => action.Kind == (keeps ? GameActionKind.KeepHand : GameActionKind.TakeMulligan))
            ?? legal.FirstOrDefault(action => action.Kind is GameActionKind.KeepHand or GameActionKind.TakeMulligan);
    }

    /// <summary>Puts a land on the bottom while the hand holds four or more, else the costliest spell.</summary>
    private static GameAction? ChooseBottom(DuelView view, IReadOnlyList<GameAction> legal)
    {
        var landHeavy = view.Hand.Count(card => card.IsLand) >= 4;
        return legal.Where(action => action.Kind == GameActionKind.PutOnBottom)
            .MaxBy(action => BoardFacts.FindCard(view, action.ObjectId) is { } card
                ? (card.IsLand == landHeavy ? SpellWorthPerManaValue * 10 : 0) + card.ManaValue
                : 0);
    }

    /// <summary>The option naming the color the boosted cast was planned with.</summary>
    private GameAction? ChooseBoostColor(RequestView request, IReadOnlyList<GameAction> legal, ManaColor color)
    {
        _boostColor = null;
        return legal.FirstOrDefault(action => action.Kind == GameActionKind.ChooseOption
                && string.Equals(request.Options?.ElementAtOrDefault(action.Position), color.ToString(), StringComparison.OrdinalIgnoreCase))
            ?? legal.FirstOrDefault(action => action.Kind == GameActionKind.ChooseOption);
    }

    /// <summary>The mode planned for the source, if any.</summary>
    private GameAction? PlannedMode(RequestView request, IReadOnlyList<GameAction> legal) =>
        _plannedModes.Remove(request.SourceObjectId, out var mode) ? Option(legal, mode) : null;

    private static GameAction? Option(IReadOnlyList<GameAction> legal, int position) =>
        legal.FirstOrDefault(action => action.Kind == GameActionKind.ChooseOption && action.Position == position);

    /// <summary>The opponents' most common card name the rule allows, the most valuable among equals.</summary>
    private static string NameToChoose(DuelView view, RequestView request)
    {
        var rule = request.NameRule;
        return view.Battlefield.Where(card => !BoardFacts.IsAlly(view, card.Controller))
            .Concat(view.Players.Where(player => !BoardFacts.IsAlly(view, player.Seat)).SelectMany(player => player.Graveyard))
            .Where(card => rule is null || (card.Types & rule.ExcludedTypes) == 0
                && (rule.Types == CardTypes.None || (card.Types & rule.Types) != 0)
                && !(rule.ExcludesBasicLands && card.IsLand && card.Supertypes.Contains(Supertypes.Basic)))
            .GroupBy(card => card.Name)
            .OrderByDescending(group => group.Count()).ThenByDescending(group => group.Max(BoardFacts.Value))
            .FirstOrDefault()?.Key ?? string.Empty;
    }

    private static bool IsPayToAvoid(GameAction action) => action.Kind is GameActionKind.PayToAvoid or GameActionKind.PayToPrevent;

    /// <summary>Pays to stop an opponent's harmful effect when the mana is there.</summary>
    private static bool PaysToStop(DuelView view, RequestView request) =>
        request.Ability?.IsHarmful == true
        && (BoardFacts.FindCard(view, request.SourceObjectId) is not { } source || !BoardFacts.IsAlly(view, source.Controller))
        && BoardFacts.AvailableMana(view, view.ViewerSeat) >= request.Count;

    /// <summary>Whether an opponent has an untapped creature without flying that could attack.</summary>
    private static bool FacesGroundAttack(DuelView view) =>
        BoardFacts.Creatures(view, true).Any(card => !BoardFacts.IsAlly(view, card.Controller) && (card.Power ?? 0) > 0
            && !card.Keywords.Contains("flying"));
}
