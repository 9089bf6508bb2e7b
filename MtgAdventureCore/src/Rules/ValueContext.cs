using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Rules;

/// <summary>
/// Where a value or reference is worked out: the duel, and the spell, ability or rule it belongs to.
/// </summary>
public class ValueContext(DuelEngine engine, StackItem item)
{
    public DuelEngine Engine => engine;
    public GameState State => engine.State;
    public StackItem Item => item;
    public int Controller => item.Controller;
    public int SourceObjectId => item.SourceObjectId;
    public int ChosenNumber => item.ChosenNumber;
    public int? ThatObject => item.ThatObject;
    public IReadOnlyList<Target> Targets => item.Targets;
    public int X => item.X;
    public int Amount => item.Amount;

    public FilterContext FilterContext() => new(engine, Controller, SourceObjectId);

    /// <summary>The seats a reference names; none when it names no player.</summary>
    public IEnumerable<int> Players(Reference reference)
    {
        var seats = State.Players.Select(player => player.Seat);
        return reference.Kind switch
        {
            ReferenceKind.You or ReferenceKind.Self or ReferenceKind.ThisCard => [Controller],
            ReferenceKind.Target => Targets.Skip(reference.TargetIndex).Take(1).Select(target => target.Seat).OfType<int>(),
            ReferenceKind.Targets => Targets.Select(target => target.Seat).OfType<int>(),
            ReferenceKind.EachPlayer => State.LivePlayers.Select(player => player.Seat),
            ReferenceKind.EachOpponent => State.LivePlayers.Where(player => State.AreOpponents(Controller, player.Seat)).Select(player => player.Seat),
            ReferenceKind.EachPlayerButYou => State.LivePlayers.Where(player => player.Seat != Controller).Select(player => player.Seat),
            ReferenceKind.EachTeammate => State.LivePlayers.Where(player => !State.AreOpponents(Controller, player.Seat)).Select(player => player.Seat),
            ReferenceKind.ThatPlayer or ReferenceKind.ChosenPlayer => item.ThatPlayer is { } seat ? [seat] : [],
            ReferenceKind.ControllerOfTarget => TargetObjects(reference).Select(target => engine.CharacteristicsOf(target).Controller),
            ReferenceKind.OwnerOfTarget => TargetObjects(reference).Select(target => target.Owner),
            ReferenceKind.ControllerOfThatObject => ThatObjects().Select(that => engine.CharacteristicsOf(that).Controller),
            ReferenceKind.OwnerOfThatObject or ReferenceKind.Owner => ThatObjects().Select(that => that.Owner),
            ReferenceKind.PlayersWhoLostFlip => item.LostFlipSeats,
            ReferenceKind.PlayerWithMostLife => seats.OrderByDescending(seat => State.Player(seat).Life).Take(1),
            ReferenceKind.PlayersWithLeastLife => seats.Where(seat => State.Player(seat).Life == State.Players.Min(player => player.Life)),
            ReferenceKind.PlayerWithMostCardsInHand => seats.OrderByDescending(seat => State.Player(seat).Hand.Count).Take(1),
            _ => [],
        };
    }

    /// <summary>The objects a reference names; none when it names no object.</summary>
    public IEnumerable<GameObject> Objects(Reference reference) => reference.Kind switch
    {
        ReferenceKind.Self or ReferenceKind.ThisCard => Present([SourceObjectId]),
        ReferenceKind.Target => TargetObjects(reference),
        ReferenceKind.Targets => Present(Targets.Select(target => target.ObjectId).OfType<int>()),
        ReferenceKind.Chosen => Present(item.ChosenObjectIds),
        ReferenceKind.ThatObject => ThatObjects(),
        ReferenceKind.Attached => Present(State.Objects.GetValueOrDefault(SourceObjectId)?.AttachedTo is { } host ? [host] : []),
        ReferenceKind.Matching when reference.Filter is { } filter =>
            State.Objects.Values.Where(candidate => filter.Matches(FilterContext(), candidate)).ToList(),
        _ => [],
    };

    /// <summary>Players as player targets, then objects as object targets.</summary>
    public IEnumerable<Target> Resolve(Reference reference) =>
        Players(reference).Select(Target.Player).Concat(Objects(reference).Select(found => Target.Object(found.Id)));

    private IEnumerable<GameObject> TargetObjects(Reference reference) =>
        Present(Targets.Skip(reference.TargetIndex).Take(1).Select(target => target.ObjectId).OfType<int>());

    private IEnumerable<GameObject> ThatObjects() => Present(item.ThatObject is { } that ? [that] : []);

    private IEnumerable<GameObject> Present(IEnumerable<int> ids) =>
        ids.Select(id => State.Objects.GetValueOrDefault(id)).OfType<GameObject>();
}

/// <summary>
/// An effect resolving: what <see cref="ValueContext"/> knows, plus the questions it asks and the
/// answers it gets. The engine makes one for each effect it resolves.
/// </summary>
public sealed class EffectContext : ValueContext
{
    private readonly EffectDefinition _effect;

    internal EffectContext(DuelEngine engine, StackItem item, EffectDefinition effect) : base(engine, item) =>
        _effect = effect;

    /// <summary>The answer to the last question, while the effect continues after it.</summary>
    public int? Answer { get; internal set; }

    public IReadOnlyList<int> ChosenObjectIds
    {
        get => Item.ChosenObjectIds;
        set => Item.ChosenObjectIds = value;
    }

    public int ChosenOption => Item.ChosenOption;
    public string? NamedCard => Item.NamedCard;

    public int FlipsWon
    {
        set => Item.FlipsWon = value;
    }

    public bool? WonFlip
    {
        get => Item.WonFlip;
        set => Item.WonFlip = value;
    }

    /// <summary>Asks a player; the effect's Continue runs with <paramref name="progress"/> once answered.</summary>
    public void Ask(PendingRequest request, EffectProgress progress) => Engine.Ask(this, _effect, request, progress);

    /// <summary>Makes the moves, then continues the effect at <paramref name="step"/> knowing where each object went.</summary>
    public void ContinueAfterMoves(IReadOnlyList<ZoneChangeOperation> moves, int step)
    {
        var moved = new List<int>();
        foreach (var move in moves)
            moved.AddRange([move.ObjectId, Engine.Move(move)]);
        Answer = null;
        _effect.Continue(this, new EffectProgress(step, moved, []));
    }

    /// <summary>The old and new ids of the objects moved before the effect continued.</summary>
    public IEnumerable<(int Old, int New)> MovedObjects(EffectProgress progress) =>
        progress.Values.Chunk(2).Select(pair => (pair[0], pair[1]));
}

/// <summary>
/// The effects that change events before they happen (prevention, replacement, redirection): those set
/// up, in that order, then the static abilities of permanents on the battlefield, each while its source
/// is there.
/// </summary>
public sealed class ReplacementPipeline(DuelEngine engine)
{
    private readonly List<(EffectDefinition Modifier, StackItem Source, IReadOnlyList<int>? Objects)> _modifiers = [];

    /// <summary>Sets up a modifier for events about <paramref name="objects"/>, or about anything when null.</summary>
    public void Add(EffectDefinition modifier, StackItem source, IReadOnlyList<int>? objects) =>
        _modifiers.Add((modifier, source, objects));

    /// <summary>The event after every modifier that concerns it, or null when one stops it. A static modifier
    /// concerns every event.</summary>
    public GameEvent? Apply(GameEvent proposed)
    {
        var modifiers = _modifiers.Where(added => engine.IsOnBattlefield(added.Source.SourceObjectId))
            .Concat(engine.StaticEffects().Where(found => found.Effect.Effect.ModifiesEvent)
                .Select(found => (found.Effect, found.Source, (IReadOnlyList<int>?)null)))
            .ToList();
        GameEvent? changed = proposed;
        foreach (var (modifier, source, objects) in modifiers)
        {
            if (changed is null)
                break;
            if (objects is null || objects.Contains(changed.ObjectId ?? -1) || objects.Contains(changed.OtherObjectId ?? -1))
                changed = modifier.ModifyEvent(new ValueContext(engine, About(source, changed)), changed);
        }
        return changed;
    }

    /// <summary>The modifier's source with the event's amount, object and player as "that much", "that object" and
    /// "that player".</summary>
    private static StackItem About(StackItem source, GameEvent proposed) => new()
    {
        SourceObjectId = source.SourceObjectId, Controller = source.Controller, SourceDefinition = source.SourceDefinition,
        Targets = source.Targets, Amount = proposed.Amount, ThatObject = proposed.ObjectId, ThatPlayer = proposed.Seat,
    };
}
