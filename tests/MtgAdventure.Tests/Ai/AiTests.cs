/*
 * Checks what the HeuristicStrategy picks from a list of legal actions, one duel situation at a
 * time. The Card, View and Action helpers build small views where seat 1 is always the viewer, and
 * seat 0 is the opponent. Some tests call the same strategy twice on an unchanged view and expect
 * different answers. That shows the strategy keeps state between ChooseAction calls, so the order
 * of calls in those tests matters. The last two tests cover seeded mistakes under a Novice profile
 * and the masks and presets of PriorityStops.
 */
using MtgAdventure.Core.Ai;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Tests.Ai;

public class AiTests
{
    /// <summary>
    /// Plain spell ability given to any card built without abilities, so every card still has at
    /// least one ability.
    /// </summary>
    private static readonly AbilityView Spell = new() { Kind = AbilityKind.Spell };

    /// <summary>
    /// A land gets no power or toughness, mana value 0 and only the Land type; anything else is a
    /// creature, 2/2 with mana value 2 unless told otherwise; the owner is always the controller.
    /// </summary>
    private static CardView Card(int id, int controller, Zone zone = Zone.Battlefield, bool land = false, int power = 2, int toughness = 2,
        int manaValue = 2, bool tapped = false, params AbilityView[] abilities) => new()
    {
        Id = id, Controller = controller, Owner = controller, Zone = zone, Name = "Card " + id, IsLand = land, IsCreature = !land,
        Types = land ? CardTypes.Land : CardTypes.Creature, Power = land ? null : power, Toughness = land ? null : toughness,
        ManaValue = land ? 0 : manaValue, IsTapped = tapped, Abilities = abilities.Length > 0 ? abilities : [Spell],
    };

    /// <summary>
    /// Builds a turn-3 view seen from seat 1, where seat 0 is the opponent on team 0 and seat 1 is
    /// on team 1; only seat 1's IsActive flag follows the active argument.
    /// </summary>
    private static DuelView View(IReadOnlyList<CardView> battlefield, IReadOnlyList<CardView>? hand = null, Step step = Step.PrecombatMain,
        int active = 1, RequestView? request = null, int opponentLife = 20) => new()
    {
        TurnNumber = 3, Step = step, ActiveSeat = active, ViewerSeat = 1,
        Players = [new PlayerView { Seat = 0, Team = 0, Life = opponentLife, LibraryCount = 30 },
                   new PlayerView { Seat = 1, Team = 1, Life = 20, LibraryCount = 30, IsActive = active == 1 }],
        Battlefield = battlefield, Hand = hand ?? [], Request = request,
    };

    /// <summary>
    /// Every action built here belongs to seat 1, the viewer.
    /// </summary>
    private static GameAction Action(GameActionKind kind, int objectId = 0, int other = 0, Target? target = null, int amount = 0, int position = 0) =>
        new() { Kind = kind, Seat = 1, ObjectId = objectId, OtherObjectId = other, Target = target, Amount = amount, Position = position };

    private static readonly GameAction Pass = Action(GameActionKind.PassPriority);

    /// <summary>
    /// A land play is preferred over casting; once no land play is offered, the spell with mana
    /// value 3 beats the one with 2; outside its own main phase it passes.
    /// </summary>
    [Fact]
    public void InItsMainPhaseItPlaysALandThenCastsItsCostliestSpell()
    {
        var ai = new HeuristicStrategy();
        var hand = new[] { Card(10, 1, Zone.Hand, land: true), Card(11, 1, Zone.Hand, manaValue: 2), Card(12, 1, Zone.Hand, manaValue: 3) };
        GameAction[] legal = [Pass, Action(GameActionKind.PlayLand, 10), Action(GameActionKind.CastSpell, 11), Action(GameActionKind.CastSpell, 12)];

        Assert.Equal(legal[1], ai.ChooseAction(View([], hand), legal));
        Assert.Equal(legal[3], ai.ChooseAction(View([], hand), [.. legal.Where(action => action.Kind != GameActionKind.PlayLand)]));
        Assert.Equal(Pass, ai.ChooseAction(View([], hand, step: Step.Upkeep, active: 0), [Pass]));
    }

    [Fact]
    public void ItAimsHarmAtTheOpponentsBestCreature()
    {
        var ai = new HeuristicStrategy();
        // Three damage to any target, so it can kill the 1/1 or the 3/3 but not the 5/5.
        var bolt = new AbilityView { Kind = AbilityKind.Spell, Effect = EffectKind.DealDamage, EffectKinds = [EffectKind.DealDamage], IsHarmful = true,
            HasTarget = true, TargetKind = TargetKind.Any, Amount = 3 };
        // Cards 1 to 3 are the opponent's 1/1, 3/3 and 5/5; card 4 is the viewer's own 2/2.
        var battlefield = new[] { Card(1, 0, power: 1, toughness: 1), Card(2, 0, power: 3, toughness: 3), Card(3, 0, power: 5, toughness: 5), Card(4, 1) };
        var destroy = new AbilityView { Kind = AbilityKind.Spell, Effect = EffectKind.Destroy, IsHarmful = true, HasTarget = true, TargetKind = TargetKind.Object };
        var request = new RequestView { Kind = PendingRequestKind.ChooseTarget, Seat = 1, SourceObjectId = 20, Ability = destroy };
        // One target action per battlefield card, including the viewer's own card 4, plus the
        // opponent player.
        GameAction[] legal = [.. battlefield.Select(card => Action(GameActionKind.ChooseTarget, target: Target.Object(card.Id))), Action(GameActionKind.ChooseTarget, target: Target.Player(0))];

        // Alone, the destroy effect goes to the largest creature, card 3.
        Assert.Equal(Target.Object(3), ai.ChooseAction(View(battlefield, request: request), legal).Target);

        // Casting the bolt is only decided here, and no view changes afterwards, yet the next
        // destroy choice moves to card 2; the strategy's earlier decision feeds into later target
        // choices.
        var planned = ai.ChooseAction(View(battlefield, [Card(20, 1, Zone.Hand, abilities: bolt)]), [Pass, Action(GameActionKind.CastSpell, 20)]);
        Assert.Equal(GameActionKind.CastSpell, planned.Kind);
        Assert.Equal(Target.Object(2), ai.ChooseAction(View(battlefield, request: request), legal).Target);
        var boltRequest = new RequestView { Kind = PendingRequestKind.ChooseTarget, Seat = 1, SourceObjectId = 21, Ability = bolt };
        // With the opponent at 3 life, the bolt's 3 damage is lethal, so the player is chosen over
        // every creature.
        Assert.Equal(Target.Player(0), ai.ChooseAction(View(battlefield, request: boltRequest, opponentLife: 3), legal).Target);
    }

    [Fact]
    public void ItAttacksWhereNothingBlocksProfitablyAndBlocksToKill()
    {
        var ai = new HeuristicStrategy();
        // The viewer has a 3/3 (card 1) and a 1/1 (card 2); the opponent's only possible blocker
        // is a 2/2 (card 5).
        var attackView = View([Card(1, 1, power: 3, toughness: 3), Card(2, 1, power: 1, toughness: 1), Card(5, 0, power: 2, toughness: 2)],
            step: Step.DeclareAttackers, request: new RequestView { Kind = PendingRequestKind.DeclareAttackers, Seat = 1 });
        GameAction[] toggles = [Action(GameActionKind.ToggleAttacker, 1), Action(GameActionKind.ToggleAttacker, 2), Action(GameActionKind.ConfirmAttackers)];
        // The 3/3 goes first, since the 2/2 would die blocking it without killing it.
        Assert.Equal(toggles[0], ai.ChooseAction(attackView, toggles));

        var afterToggle = View(attackView.Battlefield, step: Step.DeclareAttackers,
            request: new RequestView { Kind = PendingRequestKind.DeclareAttackers, Seat = 1, SelectedAttackers = [1] });
        // With card 1 already selected, it confirms instead of sending the 1/1, which the 2/2
        // could block and kill.
        Assert.Equal(toggles[2], ai.ChooseAction(afterToggle, toggles));

        // A separate strategy instance, so nothing remembered from the attack steps affects
        // blocking.
        var blocking = new HeuristicStrategy();
        var attacker = Card(7, 0, power: 3, toughness: 3, tapped: true);
        // The opponent is active and attacks with the tapped 3/3; the viewer can block with a 4/4
        // (card 8) or a 1/1 (card 9).
        var blockView = View([attacker, Card(8, 1, power: 4, toughness: 4), Card(9, 1, power: 1, toughness: 1)], step: Step.DeclareBlockers, active: 0,
            request: new RequestView { Kind = PendingRequestKind.DeclareBlockers, Seat = 1 });
        GameAction[] blocks = [Action(GameActionKind.AssignBlocker, 9, 7), Action(GameActionKind.AssignBlocker, 8, 7), Action(GameActionKind.ConfirmBlockers)];
        // The 4/4 blocks: its 4 power kills the 3-toughness attacker and it survives 3 damage.
        Assert.Equal(blocks[1], blocking.ChooseAction(blockView, blocks));
        // The view still shows no blockers, so answering Confirm here relies on the strategy
        // remembering its own assignment.
        Assert.Equal(blocks[2], blocking.ChooseAction(blockView, blocks));
    }

    [Fact]
    public void ItAnswersDiscardMulliganNumberOptionAndPaymentRequests()
    {
        var ai = new HeuristicStrategy();
        var hand = new[] { Card(1, 1, Zone.Hand, land: true), Card(2, 1, Zone.Hand, manaValue: 5), Card(3, 1, Zone.Hand, manaValue: 1) };
        GameAction[] discards = [.. hand.Select(card => Action(GameActionKind.Discard, card.Id))];
        // The discard goes to card 2, the costliest card at mana value 5, ahead of the land and
        // the 1-drop.
        Assert.Equal(discards[1], ai.ChooseAction(View([], hand, request: new RequestView { Kind = PendingRequestKind.DiscardToHandSize, Seat = 1 }), discards));

        GameAction[] mulligan = [Action(GameActionKind.KeepHand), Action(GameActionKind.TakeMulligan)];
        var noLands = Enumerable.Range(1, 7).Select(id => Card(id, 1, Zone.Hand)).ToList();
        // Seven cards and no lands: it takes a mulligan.
        Assert.Equal(mulligan[1], ai.ChooseAction(View([], noLands, request: new RequestView { Kind = PendingRequestKind.Mulligan, Seat = 1 }), mulligan));
        var twoLands = noLands.Take(5).Concat([Card(8, 1, Zone.Hand, land: true), Card(9, 1, Zone.Hand, land: true)]).ToList();
        // Five spells and two lands: it keeps the hand.
        Assert.Equal(mulligan[0], ai.ChooseAction(View([], twoLands, request: new RequestView { Kind = PendingRequestKind.Mulligan, Seat = 1 }), mulligan));

        GameAction[] numbers = [.. Enumerable.Range(0, 20).Select(amount => Action(GameActionKind.ChooseNumber, amount: amount))];
        // Asked to pay life while at 20 life, it picks 15 from the offered 0 to 19; for an effect
        // it takes the highest, 19.
        Assert.Equal(15, ai.ChooseAction(View([], request: new RequestView { Kind = PendingRequestKind.ChooseNumber, Seat = 1, Purpose = ChoicePurpose.PayLife }), numbers).Amount);
        Assert.Equal(19, ai.ChooseAction(View([], request: new RequestView { Kind = PendingRequestKind.ChooseNumber, Seat = 1, Purpose = ChoicePurpose.Effect }), numbers).Amount);

        var colors = new RequestView { Kind = PendingRequestKind.ChooseMode, Seat = 1, Purpose = ChoicePurpose.Color, Options = ["White", "Blue", "Black", "Red", "Green"] };
        var red = new CardView { Id = 4, Controller = 1, Zone = Zone.Battlefield, Colors = Core.Rules.Mana.ManaColors.Red };
        GameAction[] options = [.. Enumerable.Range(0, 5).Select(position => Action(GameActionKind.ChooseOption, position: position))];
        // Position 3 is "Red", the color of the only permanent it controls.
        Assert.Equal(3, ai.ChooseAction(View([red], request: colors), options).Position);

        var payment = View([], request: new RequestView { Kind = PendingRequestKind.PayMana, Seat = 1, SourceObjectId = 20 });
        GameAction[] unpayable = [Action(GameActionKind.CancelPlay, 20), Action(GameActionKind.ActivateManaAbility, 5), Action(GameActionKind.Concede)];
        // The two calls are identical, yet the first answer is CancelPlay and the second is the
        // mana ability, so the answer depends on the earlier call.
        Assert.Equal(unpayable[0], ai.ChooseAction(payment, unpayable));
        Assert.Equal(unpayable[1], ai.ChooseAction(payment, unpayable));
    }

    [Fact]
    public void ASeededProfileMakesTheSameMistakesEveryRun()
    {
        // Each run builds a fresh Novice strategy with seed 99 and plays the same six
        // declare-attackers turns, so two runs can be compared.
        IReadOnlyDictionary<AiMistake, int> Run()
        {
            var ai = new HeuristicStrategy(new AiProfile(AiSkill.Novice, AiStyle.Balanced), 99);
            // Six of the viewer's 1/1s face one 5/5 of the opponent.
            var battlefield = Enumerable.Range(1, 6).Select(id => Card(id, 1, power: 1, toughness: 1))
                .Concat([Card(9, 0, power: 5, toughness: 5)]).ToList();
            var request = new RequestView { Kind = PendingRequestKind.DeclareAttackers, Seat = 1 };
            GameAction[] legal = [.. battlefield.Take(6).Select(card => Action(GameActionKind.ToggleAttacker, card.Id)), Action(GameActionKind.ConfirmAttackers)];
            // Only TurnNumber changes between calls; the request and the legal actions stay the
            // same.
            for (var turn = 1; turn <= 6; turn++)
                ai.ChooseAction(new DuelView
                {
                    TurnNumber = turn, Step = Step.DeclareAttackers, ActiveSeat = 1, ViewerSeat = 1,
                    Players = View([]).Players, Battlefield = battlefield, Request = request,
                }, legal);
            return ai.MistakesMade;
        }

        var first = Run();
        Assert.NotEmpty(first);
        // Same seed and same inputs give the same mistake counts, kind by kind.
        Assert.Equal(first, Run());
        Assert.Empty(new HeuristicStrategy().MistakesMade);
        // Without a profile, the strategy plays as Champion and, before any call, has made no
        // mistakes.
        Assert.Equal(AiProfile.Champion, new HeuristicStrategy().Profile);
    }

    [Fact]
    public void PriorityStopsMatchPresetsAndMasks()
    {
        Assert.Equal(1, PriorityStops.Default.PresetIndex());
        Assert.True(PriorityStops.Few.StopsAt(Step.PrecombatMain, isOwnTurn: true));
        Assert.False(PriorityStops.Few.StopsAt(Step.Upkeep, isOwnTurn: false));
        // 2056 is 8 + 2048, one bit per step in the list.
        Assert.Equal(2056, PriorityStops.ToMask([Step.PrecombatMain, Step.End]));
        // FromMask's result is sorted before comparing, so its own order does not matter.
        Assert.Equal([Step.PrecombatMain, Step.End], PriorityStops.FromMask(2056).Order());
        // Own-turn stops copied from Default through a mask round trip, paired with a Draw-only
        // opponent set that matches no preset, so PresetIndex gives -1.
        var custom = new PriorityStops(PriorityStops.FromMask(PriorityStops.ToMask(PriorityStops.Default.OwnTurn)), new HashSet<Step> { Step.Draw });
        Assert.Equal(-1, custom.PresetIndex());
    }
}
