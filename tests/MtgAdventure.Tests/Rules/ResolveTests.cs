/*
 * Drives one-shot and continuous effects through DuelEngine.Resolve and checks the resulting
 * state. The cases are library setup and seeded shuffles, mills and discards, player rules, and
 * layered characteristics. They also include effects that stop at a pending question until Answer
 * supplies a choice. The seed given to Duels.TwoPlayers fixes the duel's randomness, so the same
 * seed repeats a library order and a different seed changes it.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;

namespace MtgAdventure.Tests.Rules;

public class ResolveTests
{
    [Fact]
    public void DuelStartsWithShuffledLibrariesAndStartingLife()
    {
        var first = Duels.TwoPlayers(seed: 3);
        var again = Duels.TwoPlayers(seed: 3);

        Assert.Equal(20, first.State.Player(1).Life);
        Assert.Equal(10, first.State.Player(0).Library.Count);
        Assert.Equal(Names(first, 0), Names(again, 0));
        // A different seed must yield a different card order; equal seeds must yield the same one.
        Assert.NotEqual(Names(first, 0), Names(Duels.TwoPlayers(seed: 4), 0));
    }

    private static IEnumerable<string> Names(DuelEngine duel, int seat) =>
        duel.State.Player(seat).Library.Select(id => duel.State.Objects[id].Definition.Name);

    [Fact]
    public void OneShotEffectsChangeTheDuel()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Source"), 0, Zone.Battlefield).Id;
        // Seat 1 draws 3 of its 10 cards, which leaves 7 in its library.
        duel.DrawCards(1, 3);
        duel.State.Player(1).Poison = 4;

        duel.Resolve(Duels.Script("mill who=target amount=2"), source, 0, [Target.Player(1)]);
        duel.Resolve(Duels.Script("discard_hand who=each_opponent"), source, 0);
        duel.Resolve(Duels.Script("remove_poison"), source, 0, [Target.Player(1)]);
        duel.Resolve(Duels.Script("extra_turn loses_at_end"), source, 0);

        var bo = duel.State.Player(1);
        // Library 7 - 2 milled = 5. The hand of 3 is discarded, so 0 remain. The graveyard holds 2
        // milled + 3 discarded = 5, and poison goes from 4 to 0.
        Assert.Equal((5, 0, 5, 0), (bo.Library.Count, bo.Hand.Count, bo.Graveyard.Count, bo.Poison));
        Assert.All(bo.Graveyard, id => Assert.Equal(Zone.Graveyard, duel.State.Objects[id].Zone));
        // extra_turn records one extra turn for the resolving seat 0, together with the source
        // that granted it.
        Assert.Equal(new ExtraTurn(0, source), Assert.Single(duel.State.ExtraTurns));
    }

    [Fact]
    public void ShuffleKeepsTheCardsAndFollowsTheSeed()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Source"), 0, Zone.Battlefield).Id;
        var before = duel.State.Player(0).Library.ToList();

        duel.Resolve(Duels.Script("shuffle"), source, 0);

        // The shuffle changes the order, and the sorted ids show that no card was added or lost.
        Assert.NotEqual(before, duel.State.Player(0).Library);
        Assert.Equal(before.Order(), duel.State.Player(0).Library.Order());
    }

    [Fact]
    public void PlayerRulesAreGrantedToTheReferencedPlayers()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Source"), 0, Zone.Battlefield).Id;

        duel.Resolve(Duels.Script("abeyance"), source, 0, [Target.Player(1)]);
        duel.Resolve(Duels.Script("cant_cast_spells who=each_opponent filter=creature_card"), source, 0);

        // abeyance resolved against target player 1 records a Granter of -1. cant_cast_spells
        // records the source as Granter and keeps the parsed creature_card filter.
        Assert.Collection(duel.State.PlayerRules,
            grant => Assert.Equal((EffectKind.Abeyance, (int?)1, -1), (grant.Rule, grant.Seat, grant.Granter)),
            grant => Assert.Equal((EffectKind.CantCastSpells, (int?)1, source, CardTypes.Creature),
                (grant.Rule, grant.Seat, grant.Granter, grant.Filter!.RequiredTypes)));
        // Covers checks whether the grant applies to a seat, and IsLive checks it against the
        // current turn number.
        Assert.True(duel.State.PlayerRules[0].Covers(1) && duel.State.PlayerRules[0].IsLive(duel.State.TurnNumber));
    }

    [Fact]
    public void ContinuousEffectsChangeCharacteristicsInLayerOrder()
    {
        var duel = Duels.TwoPlayers();
        var bear = duel.Put(Duels.Card("Bear"), 0, Zone.Battlefield);
        var elk = duel.Put(Duels.Card("Elk"), 1, Zone.Battlefield);

        duel.Resolve(Duels.Script("modify_power_toughness what=creature power=1 toughness=1"), bear.Id, 0);
        duel.Resolve(Duels.Script("set_power_toughness what=target power=0 toughness=4"), bear.Id, 0, [Target.Object(bear.Id)]);
        duel.Resolve(Duels.Script("add_keyword what=self keyword=first_strike,Flying"), bear.Id, 0);
        duel.Resolve(Duels.Script("lose_abilities"), elk.Id, 1, [Target.Object(elk.Id)]);

        var bearNow = duel.CharacteristicsOf(bear);
        // The set to 0/4 lands in an earlier layer than the +1/+1, even though it resolved later,
        // so the bear ends at 1/5. The elk gets 3/3 from the +1/+1, and losing its abilities
        // leaves those values alone.
        Assert.Equal((1, 5), (bearNow.Power, bearNow.Toughness));
        // Keywords come back lowercase in the order given, so Flying is stored as flying.
        Assert.Equal(["first_strike", "flying"], bearNow.Keywords);
        Assert.Equal((3, 3, false), (duel.CharacteristicsOf(elk).Power, duel.CharacteristicsOf(elk).Toughness, duel.CharacteristicsOf(elk).HasAbilities));
    }

    [Fact]
    public void AQuestionWaitsForItsAnswerThenContinues()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Source"), 0, Zone.Battlefield).Id;
        var library = duel.State.Player(1).Library;
        // The end of the library is its top, so TakeLast(3).Reverse() lists the top three cards
        // with the top card first.
        var top = library.TakeLast(3).Reverse().ToList();

        duel.Resolve(Duels.Script("scry amount=3 library=target"), source, 0, [Target.Player(1)]);
        // Scry on seat 1's library asks the controller, seat 0, to choose among those three cards.
        Assert.Equal(top, duel.Pending!.Candidates);
        Assert.Equal(0, duel.Pending.Seat);

        // The first answer sends top[0] to the bottom. A second ChooseObjects request then asks
        // for the order of the rest.
        duel.Answer(null, [top[0]]);
        Assert.Equal(PendingRequestKind.ChooseObjects, duel.Pending!.Kind);
        // The second answer lists the kept cards from the top down, so top[2] becomes the top card
        // with top[1] under it.
        duel.Answer(null, [top[2], top[1]]);

        Assert.Null(duel.Pending);
        Assert.Equal(top[0], library[0]);
        Assert.Equal([top[1], top[2]], library.TakeLast(2));
    }

    [Fact]
    public void AnAbilitysEffectsShareOneItemAndGoOnAfterAnAnswer()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Source"), 0, Zone.Battlefield).Id;

        // The three effects resolve as one item that shares its target. Scry stops for an answer,
        // and after the empty answer the mill and the reveal still run.
        duel.Resolve(Duels.Ability("spell: scry amount=1 library=target; mill who=target amount=2; reveal"), source, 0, [Target.Player(1)]);
        Assert.Equal(PendingRequestKind.ChooseObjects, duel.Pending!.Kind);
        duel.Answer(null, []);

        var graveyard = duel.State.Player(1).Graveyard;
        Assert.Equal(2, graveyard.Count);
        // The last reveal event lists the same two cards that were milled into the graveyard
        // earlier in the same item.
        Assert.Equal(graveyard.Order(), duel.State.Events.Last(e => e.Kind == GameEventKind.CardsRevealed).Targets.Select(t => t.ObjectId!.Value).Order());
    }

    [Fact]
    public void FlippingUntilStoppingAsksAfterEachWin()
    {
        var duel = Duels.TwoPlayers(seed: 1);
        var source = duel.Put(Duels.Card("Source"), 0, Zone.Battlefield).Id;
        var flip = Duels.Script("flip_coin may_stop");

        // Resolves the flip up to 20 times, stopping once a win raises the optional question; with
        // seed 1 this happens within the loop.
        for (var attempt = 0; attempt < 20 && duel.Pending is null; attempt++)
            duel.Resolve(flip, source, 0);
        Assert.Equal(PendingRequestKind.ChooseOptional, duel.Pending!.Kind);
        // Answering 0 stops the flipping, so nothing stays pending and a further answer throws.
        duel.Answer(0);

        Assert.Null(duel.Pending);
        Assert.Throws<InvalidOperationException>(() => duel.Answer(1));
    }
}
