/*
 * A deterministic heuristic opponent that answers each engine decision from the duel view and the
 * list of legal actions it is handed. ChooseAction is the entry point. It resets per-turn memory
 * when the turn number changes and hides cancellations already taken this turn. It then sends a
 * pending request addressed to this seat to AnswerRequest; otherwise it tries a combat shield
 * before normal priority play. Priority play asks the cast and instant planners for a plan and
 * stores its target, later targets, X value and mode by object id, so later requests about that
 * object can reuse them. One seeded mistake roller is shared by every planner and decides when an
 * intended action slips.
 */
using System.Collections.Generic;
using System.Linq;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Ai;

/// <summary>
/// A deterministic, rules-aware opponent.  Every decision is a heuristic answered through the
/// engine's own view and legal-action surface.
/// </summary>
/// <remarks>
/// <para>
/// Priority decisions: a land goes down where possible, a pending cost is paid off at the right
/// step, and otherwise a planned cast (own main phase) or instant is chosen.
/// </para>
/// <para>
/// Combat and mulligan decisions are planned per situation; see the per-kind methods.
/// </para>
/// </remarks>
public sealed partial class HeuristicStrategy
{
    // Constructing this without a seed must still roll the same sequence of blunders on every run.
    private const ulong DefaultSeed = 1;

    /// <summary>
    /// DamnationHarm divides number times this by life: losing 5 permanents at 20 life gives a harm
    /// of 5 * 40 / 20 = 10.
    /// </summary>
    private const double LifeHarmScale = 40d;
    private const double SpellWorthPerManaValue = 3d;
    private const double CardWorth = 4d;
    /// <summary>
    /// Base value of a non-creature land in DamnationHarm; the viewer's own lands also add their
    /// Worth, while other seats' lands count only this floor.
    /// </summary>
    private const double LandFloor = 3d;
    /// <summary>
    /// A mill from a card in the viewer's own graveyard is accepted only if this many library cards
    /// remain: 14 cards minus an Amount of 4 leaves 10, so it is accepted.
    /// </summary>
    private const int DredgeLibraryFloor = 10;
    /// <summary>
    /// A RepeatTrade offer is accepted only while the viewer's library holds more than this and the
    /// subject seat's library is smaller than the viewer's.
    /// </summary>
    private const int RepeatTradeLibrary = 10;
    private const int SkipDrawHandSize = 4;
    private const int SpareBuybackLands = 5;
    private const int SpareBuybackCards = 2;
    private const int ReplacedMoveMinimumManaValue = 3;
    private const double HostSideWeight = 1000d;

    /// <summary>
    /// Shared with all three planners, so a single seed drives every slip, and the same profile and
    /// seed reproduce the same run.
    /// </summary>
    private readonly MistakeRoller _mistakes;
    private readonly CombatPlanner _combat;
    private readonly CastPlanner _casts;
    private readonly InstantPlanner _instants;
    /// <summary>
    /// Object ids whose cancel was already chosen this turn; ChooseAction filters further cancels
    /// for them out so the same play is not retried and cancelled in a loop.
    /// </summary>
    private readonly HashSet<int> _cancelledThisTurn = [];
    private readonly HashSet<int> _shieldsUsedThisTurn = [];
    private readonly HashSet<(int Attacker, int Target)> _blocksMadeThisTurn = [];
    /// <summary>
    /// Choices made when a plan was picked, keyed by the object id of the planned action and
    /// cleared at each new turn, so later requests for that object reuse them.
    /// </summary>
    private readonly Dictionary<int, Target> _plannedTargets = [];
    private readonly Dictionary<int, Queue<Target>> _laterTargets = [];
    private readonly Dictionary<int, int> _plannedX = [];
    private readonly Dictionary<int, int> _plannedModes = [];
    /// <summary>
    /// Keyed by turn as well as card so entries from earlier turns never block a copy; this set is
    /// not cleared on turn change.
    /// </summary>
    private readonly HashSet<(int Turn, int CardId)> _copiedCards = [];
    /// <summary>
    /// Starts at -1 so the first call always sees a new turn and runs the reset.
    /// </summary>
    private int _turn = -1;
    /// <summary>
    /// Set when a boosted cast is returned and read when a ManaColor mode request follows; the turn
    /// reset leaves it unchanged.
    /// </summary>
    private ManaColor? _boostColor;
    private HashSet<int>? _attackPlan;
    private List<(int Blocker, int Attacker)>? _blockPlan;

    public HeuristicStrategy()
        : this(AiProfile.Champion, DefaultSeed)
    {
    }

    /// <summary>
    /// The instant planner also receives the combat planner, so both are built before it and all
    /// share the one mistake roller.
    /// </summary>
    public HeuristicStrategy(AiProfile profile, ulong seed)
    {
        _mistakes = new MistakeRoller(profile, seed);
        _combat = new CombatPlanner(_mistakes);
        _casts = new CastPlanner(_mistakes);
        _instants = new InstantPlanner(_mistakes, _combat);
    }

    /// <summary>The personality this strategy plays with.</summary>
    public AiProfile Profile
    {
        get { return _mistakes.Profile; }
    }

    /// <summary>Strategic errors committed so far, by kind.</summary>
    public IReadOnlyDictionary<AiMistake, int> MistakesMade
    {
        get { return _mistakes.Made; }
    }

    /// <summary>
    /// Returns life pressure and the summed value of the seat's permanents left after skipping the
    /// number most valuable: with values 8, 5 and 3 and number 1, loss is 5 + 3 = 8. Harm is
    /// MaxValue once number reaches the seat's life, and the Max(1, life) keeps the divisor
    /// positive.
    /// </summary>
    private static (double Harm, double Loss) DamnationHarm(DuelView view, int seat, int number)
    {
        int life = view.Players[seat]
            .Life;
        double harm =
            number >= life ? double.MaxValue : number * LifeHarmScale / System.Math.Max(1, life);
        double loss = Enumerable.Sum(
            Enumerable.OrderByDescending(Enumerable.Select(
                Enumerable.Where(view.Battlefield, (CardView card) => card.Controller == seat),
                (card) => card.IsLand && !card.IsCreature
                    ? LandFloor + (seat == view.ViewerSeat ? Worth(view, card) : 0)
                    : BoardFacts.Value(card)),
                (value) => value)
                .Skip(number));
        return (harm, loss);
    }

    public GameAction ChooseAction(DuelView view, IReadOnlyList<GameAction> legalActions)
    {
        // A changed turn number clears all per-turn plans and memory and tells the mistake roller
        // a new turn has begun.
        if (view.TurnNumber != _turn)
        {
            _turn = view.TurnNumber;
            _cancelledThisTurn.Clear();
            _shieldsUsedThisTurn.Clear();
            _blocksMadeThisTurn.Clear();
            _plannedTargets.Clear();
            _laterTargets.Clear();
            _plannedX.Clear();
            _plannedModes.Clear();
            _attackPlan = null;
            _blockPlan = null;
            _mistakes.BeginTurn(view.TurnNumber);
        }

        var legal = Enumerable.ToList(Enumerable.Where(legalActions, (action) =>
        {
            var kind = action.Kind;
            bool cancelKind = kind == GameActionKind.CancelPlay || kind == GameActionKind.CancelActivation;
            return !cancelKind || !_cancelledThisTurn.Contains(action.ObjectId);
        }));
        var request = view.Request;
        // A request for another seat does not block this seat; in that case the shield check runs
        // before ordinary priority play.
        var action = request is not null && request.Seat == view.ViewerSeat
            ? AnswerRequest(view, request, legal)
            : ChooseShield(view, legal) ?? ChoosePriorityAction(view, legal);
        // The cancelled object is taken from the pending request's source, and that id then
        // filters later cancels this turn.
        if (action?.Kind == GameActionKind.CancelPlay)
        {
            _cancelledThisTurn.Add(view.Request.SourceObjectId);
        }

        // Fallback order: pass priority, then the first action that is not a concession; conceding
        // is chosen only when it is the sole legal action. Enumerable.First needs at least one
        // legal action.
        return action ?? Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.PassPriority)
            ?? Enumerable.First(legal, (action) =>
                action.Kind != GameActionKind.Concede || legal.Count == 1);
    }

    private GameAction? AnswerRequest(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        switch (request.Kind)
        {
            case PendingRequestKind.ChooseTarget:
                return ChooseTarget(view, request, legal);
            case PendingRequestKind.ChooseOptional:
                return ChooseOptional(view, request, legal);
            case PendingRequestKind.ChooseCardName:
                var name = Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.NameCard);
                // The engine's NameCard action is reused with only its Text replaced by the chosen
                // name.
                return name is null ? null : name with { Text = NameToChoose(view, request) };
            case PendingRequestKind.DeclareAttackers:
                return ChooseAttacker(view, request, legal);
            case PendingRequestKind.DeclareBlockers:
                return ChooseBlocker(view, request, legal);
            case PendingRequestKind.ChooseMode:
                // A remembered boost color answers a ManaColor request first; other purposes have
                // dedicated choosers, and a mode stored when the spell was planned takes priority
                // over a fresh pick.
                return request.Purpose == ChoicePurpose.ManaColor && _boostColor is { } boostColor
                    ? ChooseBoostColor(request, legal, boostColor)
                    : request.Purpose == ChoicePurpose.EntryLife
                    ? ChooseEntryLife(view, legal)
                    : request.Purpose == ChoicePurpose.EntryLifeOrTapped
                    ? ChooseEntryLifeOrTapped(view, request, legal)
                    : request.Purpose == ChoicePurpose.CastCopy
                    ? ChooseCopy(view, request, legal)
                    : PlannedMode(request, legal) ?? ChooseOption(view, request, legal);
            case PendingRequestKind.ChooseNumber:
                return ChooseNumber(view, request, legal);
            case PendingRequestKind.ChooseObjects:
                return request.Purpose == ChoicePurpose.LifePerObject
                    ? ChooseLifePerObject(view, request, legal)
                    : ChooseObjects(view, request, legal);
            case PendingRequestKind.DivideDamage:
                return DivideDamage(view, request, legal);
            case PendingRequestKind.OrderItems:
                // Item ordering is always confirmed as offered.
                return Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.ConfirmChoice);
            case PendingRequestKind.Mulligan:
                return ChooseMulligan(view, legal);
            case PendingRequestKind.PutOnBottom:
                return ChooseBottom(view, legal);
            case PendingRequestKind.PayMana:
                // Mana is paid automatically when possible; otherwise the pending play is
                // cancelled, which ChooseAction records for the rest of the turn.
                return Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.AutoPayMana)
                    ?? Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.CancelPlay);
            default:
                return ChooseDiscard(view, legal);
        }
    }

    private GameAction? ChoosePriorityAction(DuelView view, IReadOnlyList<GameAction> legal)
    {
        PlannedPlay? plan;
        // With anything on the stack only responses are considered; land drops and pay-to-avoid
        // wait for an empty stack.
        if (view.Stack.Count > 0)
        {
            plan = _instants.Respond(view, legal);
        }
        else
        {
            // A legal land drop is always taken before any spell.
            if (Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.PlayLand) is { } land)
            {
                return land;
            }

            // Pay-to-avoid is taken only in a non-ally's end step or in this seat's own upkeep.
            if (Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.PayToAvoid)
                    is { } payToAvoid && ((!BoardFacts.IsAlly(view, view.ActiveSeat) && view.Step == Step.End)
                    || (view.Players[view.ViewerSeat].IsActive && view.Step == Step.Upkeep)))
            {
                return payToAvoid;
            }

            // The cast planner is consulted only in this seat's own main phase; when it yields no
            // plan the instant planner is asked.
            plan = (view.Players[view.ViewerSeat].IsActive && view.Step.IsMain()
                ? _casts.Choose(view, legal)
                : null) ?? _instants.Choose(view, legal);
        }

        if (plan?.Target is { } plannedTarget)
        {
            // The next Respond re-enumerates the same action and re-collects its targets: reuse
            // the choice instead of rolling twice (and instead of falling back to "any target").
            _plannedTargets[plan.Action.ObjectId] = plannedTarget;
        }

        if (plan?.LaterTargets is { Count: > 0 } later)
        {
            _laterTargets[plan.Action.ObjectId] = new Queue<Target>(later);
        }

        if (plan?.X is { } plannedX)
        {
            _plannedX[plan.Action.ObjectId] = plannedX;
        }

        if (plan?.Mode is { } plannedMode)
        {
            _plannedModes[plan.Action.ObjectId] = plannedMode;
        }

        // A planned action absent from the legal list is looked up among boosted casts; if found,
        // the Boost action is returned instead and its color is kept for the ManaColor request
        // that follows. With no match the planned action is returned unchanged.
        if (plan is not null && !Enumerable.Contains(legal, plan.Action))
        {
            // Boost was costed up front: this is the Cast carrying the color pick.
            if (Enumerable.FirstOrDefault(view.BoostedCasts, (cast) => cast.CardId == plan.Action.ObjectId) is { } boostedCast)
            {
                _boostColor = boostedCast.Color;
                return boostedCast.Boost;
            }
        }

        return plan?.Action;
    }

    private GameAction? ChooseShield(DuelView view, IReadOnlyList<GameAction> legal)
    {
        int me = view.ViewerSeat;
        // Shields are considered only in the declare-blockers step of a non-ally's turn when no
        // request is pending.
        if (view.Request is not null || view.Step != Step.DeclareBlockers || BoardFacts.IsAlly(view, view.ActiveSeat))
        {
            return null;
        }

        // Tapped permanents of other controllers stand in for the incoming attackers.
        var incoming = Enumerable.ToList(
            Enumerable.Where(view.Battlefield, (card) => card.Controller != me && card.IsTapped));
        foreach (var action in Enumerable.Where(legal, (action) =>
                     action.Kind == GameActionKind.ActivateAbility
                     && action.AbilityIndex is >= Shields.FirstIndex
                         and <= Shields.LastIndex))
        {
            var source = BoardFacts.FindCard(view, action.ObjectId);
            var ability = source?.Abilities.ElementAtOrDefault(action.AbilityIndex);
            // A source-choosing ability counts as a trap when an incoming card shares one of its
            // filter colors, or, for a colorless filter without sacrifice cost or target that
            // prevents damage, when the card matches its filter types.
            bool trap = ability?.Effect == EffectKind.ChooseSource
                        && Enumerable.Any(incoming, (card) => (card.Colors
                            & ability.FilterColors) != ManaColors.None
                            || (ability is not null && ability.FilterColors == ManaColors.None
                                && !ability.SacrificesInCost && !ability.HasTarget
                                && ability.EffectKinds.Contains(EffectKind.PreventDamage)
                                && (card.Types & ability.FilterTypes) != 0));
            // An untargeted prevention effect counts only when some incoming card has positive
            // power; a missing power counts as 0.
            bool fog = ability is { Effect: EffectKind.PreventDamage, HasTarget: false }
                       && Enumerable.Any(incoming, (card) => (card.Power ?? 0) > 0);
            // The slip is rolled per source object, so a missed response can hit one shield while
            // another still fires.
            if ((trap || fog) && !_mistakes.Slips(AiMistake.MissedResponse, action.ObjectId))
            {
                _shieldsUsedThisTurn.Add(action.ObjectId);
                return action;
            }
        }

        var pass = Enumerable.FirstOrDefault(legal, IsPayToAvoid);
        // Pay-to-avoid is used when the incoming power totals at least 3: attackers of 2 and 1
        // power trigger it, a lone 2-power attacker does not.
        return pass is null || Enumerable.Sum(incoming, (card) => card.Power ?? 0)
                   < 3
               || _mistakes.Slips(AiMistake.MissedResponse, pass.ObjectId)
            ? null
            : pass;
    }

    /// <summary>
    /// "Choose a card to copy": copying a creature is the payoff.
    /// </summary>
    private GameAction? ChooseCopy(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        // A copy option carries the card id in its Mode field.
        static int? CardComponent(GameAction action) => action.Mode;

        var options = Enumerable.ToList(Enumerable.Where(legal, (action) => action.Kind == GameActionKind.ChooseOption));
        var creature = Enumerable.FirstOrDefault(options, (action) => CardComponent(action) is int card
            && BoardFacts.FindCard(view, card)?.IsCreature == true);
        if (creature is not null && CardComponent(creature) is int creatureCard)
        {
            _copiedCards.Add((view.TurnNumber, creatureCard));
            return creature;
        }

        // Nothing to copy (or nothing left to try): decline by taking the first offer again --
        // the engine refuses, but the turn's memory keeps the strategy out of a loop.
        return Enumerable.FirstOrDefault(options, (action) => CardComponent(action) is int card
            && _copiedCards.Add((view.TurnNumber, card)));
    }

    private GameAction? ChooseOptional(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        int life = view.Players[view.ViewerSeat]
            .Life;
        // FlipAgain needs life above the stake; PayLife needs life after paying to stay at or
        // above LifeToKeep (20 life paying 4 leaves 16). Repeat and bottom-of-library offers are
        // always declined, and any unlisted case is accepted.
        bool accepts = request.Purpose switch
        {
            ChoicePurpose.FlipAgain => life > request.Count,
            ChoicePurpose.RepeatTrade => view.Players[view.ViewerSeat]
                                             .LibraryCount
                                         > RepeatTradeLibrary
                                         && view.Players[request.SubjectId]
                                             .LibraryCount
                                         < view.Players[view.ViewerSeat]
                                             .LibraryCount,
            ChoicePurpose.PayLife => life - request.Count >= _mistakes.LifeToKeep,
            ChoicePurpose.AnyonePays => PaysToStop(view, request),
            ChoicePurpose.Repeat => false,
            ChoicePurpose.BottomTopCards => false,
            _ when request.Ability?.Effect == EffectKind.Sanctuary => FacesGroundAttack(view),
            _ when request.Ability?.Effect == EffectKind.Mill
                   && Enumerable.Any(view.Players[view.ViewerSeat]
                                        .Graveyard,
                       (card) => card.Id == request.SourceObjectId)
                => view.Players[view.ViewerSeat]
                       .LibraryCount
                   - request.Ability.Amount
                   >= DredgeLibraryFloor,
            _ when request.Ability?.Effect == EffectKind.AddCounter && BoardFacts.FindCard(view, request.SubjectId)
                is { } countered
                => BoardFacts.IsAlly(view, countered.Controller),
            _ => true,
        };
        // The chosen answer is returned only if the matching confirm or decline action is legal;
        // otherwise null.
        return Enumerable.FirstOrDefault(legal, (action) => action.Kind
            == (accepts ? GameActionKind.ConfirmChoice : GameActionKind.DeclineChoice));
    }

    private GameAction? ChooseLifePerObject(DuelView view, RequestView request, IReadOnlyList<GameAction> legal)
    {
        var candidates = Enumerable.ToList(Enumerable.Where(legal, (action) =>
            action.Kind == GameActionKind.ToggleChoice && !Enumerable.Contains(request.Selected, action.ObjectId)));
        // Checks the cost of one more selection: at 15 life with 2 already chosen and 3 per
        // object, 15 - 9 = 6, so another is taken if LifeToKeep is at most 6.
        bool affordable = view.Players[view.ViewerSeat]
                              .Life
                          - (request.Selected.Count + 1) * request.Count
                          >= _mistakes.LifeToKeep;
        if (!affordable || candidates.Count <= 0)
        {
            return Enumerable.FirstOrDefault(legal, (action) => action.Kind == GameActionKind.ConfirmChoice);
        }

        // The highest-valued unselected object is toggled next, searching the battlefield first
        // and then hidden candidates; an object found in neither scores 0.
        return Enumerable.MaxBy(candidates, (action) =>
        {
            var card = BoardFacts.FindCard(view, action.ObjectId)
                       ?? Enumerable.FirstOrDefault(request.HiddenCandidates,
                           (card) => card.Id == action.ObjectId);
            return card is null ? 0 : BoardFacts.Value(card);
        });
    }
}
