using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules;

/// <summary>
/// A duel's state and the rules services its effects call. A duel starts from a
/// <see cref="DuelSetup"/>; <see cref="Resolve"/> runs an effect for a source, and
/// <see cref="Answer"/> takes the answer to the question it left <see cref="Pending"/>.
/// </summary>
public sealed partial class DuelEngine
{
    private readonly DuelSetup _setup;
    private readonly List<(int SourceId, IReadOnlyList<int> Ids, IReadOnlyList<ContinuousModification> Modifications,
        EffectDuration Duration)> _continuous = [];
    private (EffectContext Context, EffectDefinition Effect, EffectProgress Progress)? _waiting;
    /// <summary>The effects a question paused, each with its stack item, in the order they resolve once answered.</summary>
    private readonly List<(StackItem Item, IReadOnlyList<EffectDefinition> Effects)> _effectsLeft = [];
    /// <summary>While static abilities are worked out, characteristics leave them out.</summary>
    private bool _applyingStatics;

    /// <summary>Seats the players, puts each deck into its owner's library shuffled from the seed, and sets life totals.</summary>
    public DuelEngine(DuelSetup setup)
    {
        _setup = setup;
        _replacements = new ReplacementPipeline(this);
        State = new GameState(setup.Seed);
        for (var seat = 0; seat < setup.Seats.Count; seat++)
        {
            var seatSetup = setup.Seats[seat];
            var player = new Player(seat, seatSetup.Name, seatSetup.Team, seatSetup.StartingLife);
            State.Add(player);
            player.Antes.AddRange(seatSetup.Antes ?? []);
            foreach (var card in seatSetup.Deck)
                Place(Create(card, seat, Zone.Library));
            State.Random.Shuffle(player.Library);
        }
    }

    public GameState State { get; }

    /// <summary>The question the duel waits on, or null.</summary>
    public PendingRequest? Pending { get; private set; }

    /// <summary>Puts a card straight into a zone, outside the normal flow of play (a duel's starting permanents).</summary>
    public GameObject Put(CardDefinition card, int owner, Zone zone) => Place(Create(card, owner, zone));

    /// <summary>Resolves one effect of a source for its controller against the given targets.</summary>
    public void Resolve(EffectDefinition effect, int sourceObjectId, int controller, IReadOnlyList<Target>? targets = null, int x = 0) =>
        Run(NewItem(sourceObjectId, controller, targets, x), [effect]);

    /// <summary>Resolves an ability: its effects in order on one stack item, so an effect reads what those before it
    /// chose. A question pauses it, and <see cref="Answer"/> goes on with the effects left.</summary>
    public void Resolve(AbilityDefinition ability, int sourceObjectId, int controller, IReadOnlyList<Target>? targets = null, int x = 0) =>
        Run(NewItem(sourceObjectId, controller, targets, x), ability.Effects);

    private StackItem NewItem(int sourceObjectId, int controller, IReadOnlyList<Target>? targets, int x) => Pending is not null
        ? throw new InvalidOperationException("the duel is waiting for an answer")
        : new StackItem
        {
            Id = State.NextId(),
            SourceObjectId = sourceObjectId,
            Controller = controller,
            SourceDefinition = ObjectOrLastKnown(sourceObjectId)?.Definition
                ?? throw new ArgumentException($"no object {sourceObjectId}", nameof(sourceObjectId)),
            Targets = targets ?? [],
            X = x,
        };

    private void Run(StackItem item, IReadOnlyList<EffectDefinition> effects)
    {
        var leftBefore = _effectsLeft.Count;
        for (var index = 0; index < effects.Count; index++)
        {
            effects[index].Resolve(new EffectContext(this, item, effects[index]));
            if (Pending is null)
                continue;
            // After what an effect resolved within this one left, before what was left when this began.
            _effectsLeft.Insert(_effectsLeft.Count - leftBefore, (item, [.. effects.Skip(index + 1)]));
            return;
        }
    }

    /// <summary>Answers the pending question: an option or yes (1) / no (0), or the chosen objects.</summary>
    public void Answer(int? answer, IReadOnlyList<int>? chosenObjectIds = null)
    {
        var (context, effect, progress) = _waiting ?? throw new InvalidOperationException("nothing is pending");
        _waiting = null;
        Pending = null;
        context.Answer = answer;
        if (chosenObjectIds is not null)
            context.ChosenObjectIds = chosenObjectIds;
        effect.Continue(context, progress);
        while (Pending is null && _effectsLeft.Count > 0)
        {
            var (item, effects) = _effectsLeft[0];
            _effectsLeft.RemoveAt(0);
            Run(item, effects);
        }
    }

    internal void Ask(EffectContext context, EffectDefinition effect, PendingRequest request, EffectProgress progress)
    {
        _waiting = (context, effect, progress);
        Pending = request;
    }

    public GameObject? ObjectOrLastKnown(int id) => State.Objects.GetValueOrDefault(id) ?? State.LastKnown.GetValueOrDefault(id);

    public bool IsOnBattlefield(int id) => State.Objects.TryGetValue(id, out var item) && item.Zone == Zone.Battlefield;

    /// <summary>The object's characteristics: its card's, then each continuous effect on it, resolved or from a
    /// static ability of a permanent on the battlefield, in layer order.</summary>
    public Characteristics CharacteristicsOf(GameObject item)
    {
        var card = item.Definition;
        var traits = new Characteristics
        {
            Name = card.Name, Types = card.Types, Subtypes = card.Subtypes, Supertypes = card.Supertypes,
            Colors = card.Colors, ManaValue = card.ManaCost.ManaValue, Power = card.Power, Toughness = card.Toughness,
            Keywords = card.Keywords, Controller = item.Controller,
        };
        var modifications = _continuous.Where(effect => effect.Ids.Contains(item.Id)).SelectMany(effect => effect.Modifications).ToList();
        if (!_applyingStatics)
            modifications.AddRange(StaticModificationsOf(item));
        foreach (var layer in LayerOrder)
            foreach (var modification in modifications.Where(modification => modification.Layer == layer))
                traits = Apply(traits, modification);
        return traits;
    }

    /// <summary>What static abilities do to the object; their own filters and values read characteristics without them.</summary>
    private List<ContinuousModification> StaticModificationsOf(GameObject item)
    {
        _applyingStatics = true;
        try
        {
            return [.. StaticEffects().Select(found => (found.Effect, Context: new ValueContext(this, found.Source)))
                .Where(found => found.Effect.Affected(found.Context).Any(affected => affected.Id == item.Id))
                .SelectMany(found => found.Effect.StaticModifications(found.Context))];
        }
        finally
        {
            _applyingStatics = false;
        }
    }

    /// <summary>The effects of the static abilities of the permanents on the battlefield, each with its source as a
    /// stack item whose target is the permanent the source is attached to.</summary>
    internal IEnumerable<(EffectDefinition Effect, StackItem Source)> StaticEffects() =>
        from source in State.Battlefield.Select(id => State.Objects[id]).ToList()
        from ability in source.Definition.Abilities
        where ability.Kind == AbilityKind.Static
        from effect in ability.Effects
        select (effect, new StackItem
        {
            SourceObjectId = source.Id, Controller = source.Controller, SourceDefinition = source.Definition,
            Targets = source.AttachedTo is { } host ? [Target.Object(host)] : [],
        });

    private static Characteristics Apply(Characteristics traits, ContinuousModification change) => change.Layer switch
    {
        EffectLayer.Control => traits with { Controller = change.SetController ?? traits.Controller },
        EffectLayer.Type => traits with
        {
            Subtypes = change.SetCreatureType is { } type
                ? [.. traits.Subtypes.Where(subtype => !CreatureTypes.All.Contains(subtype, StringComparer.OrdinalIgnoreCase)), type]
                : [.. traits.Subtypes, .. change.AddSubtypes],
        },
        EffectLayer.Color => traits with { Colors = change.SetColors ?? traits.Colors },
        EffectLayer.Ability => traits with
        {
            HasAbilities = traits.HasAbilities && !change.RemovesAllAbilities,
            Keywords = change.RemovesAllAbilities ? [] : [.. traits.Keywords.Except(change.RemoveKeywords).Union(change.Keywords)
                .Union(change.AddsProtectionFromOwnColors
                    ? traits.Colors.Each().Select(color => "protection_from_" + color.ToString().ToLowerInvariant())
                    : [])],
        },
        EffectLayer.PowerToughnessDefining or EffectLayer.PowerToughnessSet => traits with
        {
            Power = change.SetPower ?? traits.Power, Toughness = change.SetToughness ?? traits.Toughness,
        },
        EffectLayer.PowerToughnessModify => traits with
        {
            Power = traits.Power + change.PowerDelta, Toughness = traits.Toughness + change.ToughnessDelta,
        },
        EffectLayer.PowerToughnessSwitch => traits with { Power = traits.Toughness, Toughness = traits.Power },
        EffectLayer.Rules => traits with { Rules = [.. traits.Rules, .. change.AddRules] },
        _ => traits,
    };

    public void AddContinuousEffect(int sourceId, IReadOnlyList<int> ids, IReadOnlyList<ContinuousModification> modifications,
        EffectDuration duration = EffectDuration.UntilEndOfTurn) =>
        _continuous.Add((sourceId, ids, modifications, duration));

    /// <summary>Sets up an event modifier of a source for events about <paramref name="objects"/> (any event when null).</summary>
    public void AddReplacement(EffectDefinition modifier, int sourceObjectId, int controller, IReadOnlyList<int>? objects = null) =>
        _replacements.Add(modifier, new StackItem
        {
            SourceObjectId = sourceObjectId, Controller = controller,
            SourceDefinition = ObjectOrLastKnown(sourceObjectId)!.Definition,
        }, objects);

    public void GrantRule(EffectKind rule, int? seat = null, CardFilter? filter = null, int spends = 0, int amount = 0,
        EffectContext? context = null, bool untilNextTurn = false, Protection? protection = null, string? namedCard = null,
        Condition? forPlayer = null) =>
        State.PlayerRules.Add(new PlayerRuleGrant(rule, seat, State.TurnNumber, filter, spends, amount,
            context?.SourceObjectId ?? -1, context?.Controller ?? -1, untilNextTurn)
        {
            NamedCard = namedCard,
            Protection = protection,
            ForPlayer = forPlayer,
        });

    /// <summary>Moves an object to its owner's zone (the battlefield under its controller) and returns its new id;
    /// a replacement may send it elsewhere or keep it where it is.</summary>
    public int MoveObject(int id, Zone to) => Move(new ZoneChangeOperation(id, to, MoveOptions.None));

    internal int Move(ZoneChangeOperation move)
    {
        var item = State.Objects[move.ObjectId];
        var proposed = _replacements.Apply(new GameEvent
        {
            Kind = GameEventKind.ZoneChanged, ObjectId = item.Id, From = item.Zone, To = move.To, CardId = item.Definition.Id,
            ExiledBy = move.Options.ExiledBy,
        });
        if (proposed?.To is not { } to)
            return item.Id;
        Remove(item);
        State.LastKnown[item.Id] = item;
        var options = move.Options;
        var moved = new GameObject
        {
            Id = State.NextId(), PreviousId = item.Id, Definition = item.Definition, Owner = item.Owner,
            Controller = to == Zone.Battlefield ? options.Controller ?? item.Controller : item.Owner, Zone = to,
            IsTapped = to == Zone.Battlefield && options.EntersTapped, ExiledBy = to == Zone.Exile ? proposed.ExiledBy : null,
            ExiledWith = to == Zone.Exile ? options.ExiledWith : null, AttachedTo = to == Zone.Battlefield ? options.AttachTo : null,
            Choice = options.EntryAnswer is { } answer ? item.Choice with { OptionIndex = answer } : ObjectChoice.None,
        };
        foreach (var (counter, count) in options.Counters ?? new Dictionary<string, int>())
            moved.Counters[counter] = count;
        Place(moved);
        State.Record(proposed with { OtherObjectId = moved.Id, Text = $"{item.Definition.Name} moves to the {ScriptWords<Zone>.Word(to)}." });
        return moved.Id;
    }

    /// <summary>Carries out engine work now, in order.</summary>
    public void Queue(IReadOnlyList<Operation> operations)
    {
        foreach (var operation in operations)
        {
            switch (operation)
            {
                case TapOperation tap:
                    SetTapped(tap.ObjectId, true);
                    break;
                case UntapOperation untap:
                    SetTapped(untap.ObjectId, false);
                    break;
                case ZoneChangeOperation move:
                    Move(move);
                    break;
                case LifeOperation life:
                    ChangeLife(life.Seat, life.Delta);
                    break;
                case ManaOperation mana:
                    AddMana(mana.Seat, mana.Color, mana.Amount, mana.SourceId, mana.Restriction, false);
                    break;
                case DamageOperation damage:
                    DealDamage(damage.SourceId, damage.Recipient, damage.Amount, damage.IsCombat, damage.IsUnpreventable);
                    break;
                default:
                    throw new NotSupportedException($"{operation.GetType().Name} is not carried out by this engine");
            }
        }
    }

    /// <summary>Deals damage after replacements: a player loses that much life, a creature marks it.</summary>
    public void DealDamage(int sourceId, Target recipient, int amount, bool isCombat = false, bool isUnpreventable = false)
    {
        var dealt = _replacements.Apply(new GameEvent
        {
            Kind = GameEventKind.DamageDealt, ObjectId = sourceId, Seat = recipient.Seat, OtherObjectId = recipient.ObjectId,
            Amount = amount, IsCombat = isCombat, IsUnpreventable = isUnpreventable,
        });
        if (dealt is null || dealt.Amount <= 0)
            return;
        if (dealt.Seat is { } seat)
            ChangeLife(seat, -dealt.Amount);
        else if (dealt.OtherObjectId is { } id && State.Objects.TryGetValue(id, out var damaged))
            damaged.Damage += dealt.Amount;
        State.Record(dealt);
    }

    public void RecordPrevention(GameEvent prevented, int amount) =>
        State.Record(new GameEvent { Kind = GameEventKind.DamagePrevented, ObjectId = prevented.ObjectId, Seat = prevented.Seat,
            OtherObjectId = prevented.OtherObjectId, Amount = amount });

    public void ShuffleLibrary(Player player) => State.Random.Shuffle(player.Library);

    public void DrawCards(int seat, int count)
    {
        var library = State.Player(seat).Library;
        for (var drawn = 0; drawn < count && library.Count > 0; drawn++)
            MoveObject(library[^1], Zone.Hand);
    }

    public void Discard(int seat, IReadOnlyList<int> ids)
    {
        foreach (var id in ids.Where(State.Player(seat).Hand.Contains).ToList())
            MoveObject(id, Zone.Graveyard);
    }

    /// <summary>Flips a coin for a player; true when they win the flip.</summary>
    public bool FlipCoin(int seat, int sourceId, string sourceName)
    {
        var won = State.Random.NextInt(2) == 0;
        State.Record(new GameEvent { Kind = GameEventKind.CardsRevealed, Seat = seat, ObjectId = sourceId,
            Text = $"{State.Player(seat).Name} {(won ? "wins" : "loses")} the flip for {sourceName}." });
        return won;
    }

    public void AddMana(int seat, ManaColor color, int amount, int? sourceId, ManaRestriction restriction, bool isFromBasicLand)
    {
        for (var added = 0; added < amount; added++)
            State.Player(seat).ManaPool.Add(new PooledMana(color, sourceId, restriction with { IsFromBasicLand = isFromBasicLand }));
        if (amount > 0)
            State.Record(new GameEvent { Kind = GameEventKind.ManaAdded, Seat = seat, ObjectId = sourceId, Amount = amount, Color = color });
    }

    /// <summary>Whether the player's pool can pay the cost (X as zero).</summary>
    public bool CanPay(int seat, ManaCost cost) => TryPay(seat, cost, 0, ManaUse.Any, out _);

    /// <summary>Pays the cost from the player's pool, X as <paramref name="x"/>; throws when the pool can't.</summary>
    public void Pay(int seat, ManaCost cost, int x, int sourceId, ManaUse use)
    {
        if (!TryPay(seat, cost, x, use, out var spent))
            throw new InvalidOperationException($"{State.Player(seat).Name} can't pay {cost}");
        foreach (var mana in spent)
            State.Player(seat).ManaPool.Remove(mana);
        State.Record(new GameEvent { Kind = GameEventKind.ManaSpent, Seat = seat, ObjectId = sourceId, Amount = spent.Count });
    }

    /// <summary>Chooses mana for colored symbols first, then for generic ones; Phyrexian symbols paid with mana only.</summary>
    private bool TryPay(int seat, ManaCost cost, int x, ManaUse use, out List<PooledMana> spent)
    {
        var pool = State.Player(seat).ManaPool.Where(mana => mana.Restriction.Use is ManaUse.Any || mana.Restriction.Use == use).ToList();
        spent = [];
        foreach (var symbol in cost.Symbols.OrderBy(symbol => symbol.Kind is ManaSymbolKind.Generic or ManaSymbolKind.VariableX))
        {
            var (count, fits) = symbol.Kind switch
            {
                ManaSymbolKind.Generic => (symbol.Generic, (Func<PooledMana, bool>)(_ => true)),
                ManaSymbolKind.VariableX => (x, _ => true),
                ManaSymbolKind.Snow => (1, mana => mana.Restriction.IsSnow),
                ManaSymbolKind.Hybrid => (1, mana => mana.Color == symbol.Color || mana.Color == symbol.Other),
                _ => (1, mana => mana.Color == symbol.Color),
            };
            for (var paid = 0; paid < count; paid++)
            {
                var mana = pool.FirstOrDefault(fits);
                if (mana is null)
                    return false;
                pool.Remove(mana);
                spent.Add(mana);
            }
        }
        return true;
    }

    public void PhaseOut(int id, bool isIndirect, int? untilSourceLeaves)
    {
        var item = State.Objects[id];
        item.Zone = Zone.PhasedOut;
        item.PhasedOutUntilSourceLeaves = untilSourceLeaves;
        State.Battlefield.Remove(id);
        State.Record(new GameEvent { Kind = GameEventKind.PhasedOut, ObjectId = id });
    }

    public void PhaseIn(int id)
    {
        var item = State.Objects[id];
        item.Zone = Zone.Battlefield;
        item.PhasedOutUntilSourceLeaves = null;
        State.Battlefield.Add(id);
        State.Record(new GameEvent { Kind = GameEventKind.PhasedIn, ObjectId = id });
    }

    /// <summary>Shows cards to one player: every player reads <paramref name="publicText"/>, that player also <paramref name="privateText"/>.</summary>
    public void RevealTo(int seat, string publicText, string privateText, params IReadOnlyList<int> ids) =>
        State.Record(new GameEvent { Kind = GameEventKind.CardsRevealed, Text = publicText, PrivateSeat = seat, PrivateText = privateText,
            Targets = [.. ids.Select(Target.Object)] });

    public void RevealToAll(string text, IEnumerable<int> ids) =>
        State.Record(new GameEvent { Kind = GameEventKind.CardsRevealed, Text = text, Targets = [.. ids.Select(Target.Object)] });

    /// <summary>The top card of the player's library goes into the ante.</summary>
    public void AnteTopCard(int seat, int controller)
    {
        var library = State.Player(seat).Library;
        if (library.Count == 0)
            return;
        var top = State.Objects[library[^1]];
        Remove(top);
        State.LastKnown[top.Id] = top;
        State.Player(seat).Antes.Add(top.Definition);
    }

    /// <summary>The player's ante card at <paramref name="index"/> and the top card of their library change places.</summary>
    public void ExchangeAnte(int seat, int index)
    {
        var player = State.Player(seat);
        var ante = player.Antes[index];
        player.Antes.RemoveAt(index);
        if (player.Library.Count > 0)
        {
            var top = State.Objects[player.Library[^1]];
            Remove(top);
            State.LastKnown[top.Id] = top;
            player.Antes.Insert(index, top.Definition);
        }
        Place(Create(ante, seat, Zone.Library));
    }

    public void AddBlock(int blockerId, int attackerId, bool isPut) => State.Combat.Blocks.Add((blockerId, attackerId));

    public void RemoveBlockerFromCombat(int id)
    {
        State.Combat.Blocks.RemoveAll(block => block.Blocker == id);
        State.Combat.Attackers.Remove(id);
    }

    public void RemovePoison(int seat) => State.Player(seat).Poison = 0;

    /// <summary>Taps every untapped land the player controls.</summary>
    public void TapManaLands(int seat)
    {
        foreach (var id in State.Battlefield.Where(id => CharacteristicsOf(State.Objects[id]) is { Controller: var controller, Types: var types }
                     && controller == seat && types.HasAny(CardTypes.Land)).ToList())
            SetTapped(id, true);
    }

    /// <summary>The two objects trade owners, and the controller gains control of the one it now owns.</summary>
    public void ExchangeOwnership(int id, int otherId, int controller)
    {
        var (first, second) = (State.Objects[id], State.Objects[otherId]);
        (first.Owner, second.Owner) = (second.Owner, first.Owner);
        foreach (var item in new[] { first, second }.Where(item => item.Owner == controller && item.Zone == Zone.Battlefield))
            item.Controller = controller;
    }

    public void ChooseRandomColor(GameObject item) =>
        item.Choice = item.Choice with { Color = ManaColors.Exactly[State.Random.NextInt(ManaColors.Exactly.Count)] };

    /// <summary>Chooses the creature type of a random creature card in the player's library.</summary>
    public void ChooseRandomCreatureType(GameObject source, int seat)
    {
        var types = State.Player(seat).Library.Select(id => State.Objects[id].Definition)
            .Where(card => card.Types.HasAny(CardTypes.Creature)).SelectMany(card => card.Subtypes).ToList();
        if (types.Count > 0)
            ChooseCreatureType(source, seat, types[State.Random.NextInt(types.Count)]);
    }

    public void ChooseCreatureType(GameObject source, int seat, string type) =>
        source.Choice = source.Choice with { CreatureType = type, Seat = seat };

    /// <summary>Resolves a random card of the duel's effect pool on a random creature.</summary>
    public void PlayRandomPoolEffect(int sourceId, int controller)
    {
        var pool = _setup.EffectPool ?? [];
        var creatures = State.Battlefield.Where(id => CharacteristicsOf(State.Objects[id]).Types.HasAny(CardTypes.Creature)).ToList();
        if (pool.Count == 0 || creatures.Count == 0)
            return;
        var card = pool[State.Random.NextInt(pool.Count)];
        var target = Target.Object(creatures[State.Random.NextInt(creatures.Count)]);
        if (card.Abilities.FirstOrDefault() is { } ability)
            Resolve(ability, sourceId, controller, [target]);
    }

    /// <summary>Whether the source may target the object: it is on the battlefield, without shroud, and without
    /// hexproof against another player's source.</summary>
    public bool CanTarget(int sourceId, int objectId)
    {
        if (!IsOnBattlefield(objectId))
            return false;
        var keywords = CharacteristicsOf(State.Objects[objectId]).Keywords;
        var sourceController = ObjectOrLastKnown(sourceId) is { } source ? CharacteristicsOf(source).Controller : -1;
        return !keywords.Contains("shroud")
            && (!keywords.Contains("hexproof") || sourceController == CharacteristicsOf(State.Objects[objectId]).Controller);
    }

    /// <summary>Whether the aura could enchant the target: an object on the battlefield its enchant ability allows.</summary>
    public bool CanEnchant(int auraId, Target target, bool isTargeting)
    {
        if (target.ObjectId is not { } id || !IsOnBattlefield(id) || ObjectOrLastKnown(auraId) is not { } aura)
            return false;
        var enchant = aura.Definition.Abilities.FirstOrDefault(ability => ability.Kind == AbilityKind.Enchant)?.Target?.Filter;
        return (enchant?.Matches(new FilterContext(this, aura.Controller, auraId), State.Objects[id]) ?? true)
            && (!isTargeting || CanTarget(auraId, id));
    }

    /// <summary>What an entering copy copies: the object its entry answer chose, or nothing.</summary>
    public CopySource? EntryCopy(GameObject source, int? answer) =>
        answer is { } id && ObjectOrLastKnown(id) is not null ? new CopySource(id, EntryChoiceKind.CopyCreature) : null;

    private void SetTapped(int id, bool tapped)
    {
        if (!State.Objects.TryGetValue(id, out var item) || item.IsTapped == tapped)
            return;
        item.IsTapped = tapped;
        State.Record(new GameEvent { Kind = tapped ? GameEventKind.Tapped : GameEventKind.Untapped, ObjectId = id });
    }

    private void ChangeLife(int seat, int delta)
    {
        State.Player(seat).Life += delta;
        State.Record(new GameEvent { Kind = GameEventKind.LifeChanged, Seat = seat, Amount = delta });
    }

    private GameObject Create(CardDefinition card, int owner, Zone zone) =>
        new() { Id = State.NextId(), Definition = card, Owner = owner, Controller = owner, Zone = zone };

    /// <summary>Adds an object to its zone's list: the top of an owner's pile, or the end of the battlefield.</summary>
    private GameObject Place(GameObject item)
    {
        State.Objects[item.Id] = item;
        if (item.Zone == Zone.Battlefield)
            State.Battlefield.Add(item.Id);
        else
            ZoneList(item)?.Add(item.Id);
        return item;
    }

    private void Remove(GameObject item)
    {
        State.Objects.Remove(item.Id);
        State.Battlefield.Remove(item.Id);
        ZoneList(item)?.Remove(item.Id);
    }

    private List<int>? ZoneList(GameObject item)
    {
        var owner = State.Player(item.Owner);
        return item.Zone switch
        {
            Zone.Library => owner.Library,
            Zone.Hand => owner.Hand,
            Zone.Graveyard => owner.Graveyard,
            Zone.Exile => owner.Exile,
            _ => null,
        };
    }
}
