/*
 * Exercises how effects act on game events and on characteristics. Static abilities of permanents
 * apply only while those permanents remain on the battlefield. Prevention and redirection rewrite
 * a proposed GameEvent through ModifyEvent and give a caption for it. Replacements registered with
 * AddReplacement change the moves and damage that the engine proposes, until their source leaves.
 * ContextOf builds the ValueContext these calls need.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Tests.Rules;

public class EventAndStaticTests
{
    /// <summary>
    /// Wraps a stack item for the given source and controller, so an effect can be evaluated
    /// outside a real resolution. The definition is read from the duel state, so source must be an
    /// object id that exists there.
    /// </summary>
    private static ValueContext ContextOf(DuelEngine duel, int source, int controller) =>
        new(duel, new StackItem { SourceObjectId = source, Controller = controller, SourceDefinition = duel.State.Objects[source].Definition });

    [Fact]
    public void StaticAbilitiesOfPermanentsChangeCharacteristicsWhileOnTheBattlefield()
    {
        var duel = Duels.TwoPlayers();
        var bear = duel.Put(Duels.Card("Bear"), 0, Zone.Battlefield);
        var elk = duel.Put(Duels.Card("Elk"), 1, Zone.Battlefield);
        var aura = duel.Put(Duels.Scripted("Aura", "static: gain_control"), 1, Zone.Battlefield);
        aura.AttachedTo = bear.Id;
        var anthem = duel.Put(Duels.Scripted("Anthem", "static: modify_power_toughness what=creature+you_control:true power=1 toughness=1"), 1,
            Zone.Battlefield);

        // Bear starts under seat 0, so controller 1 comes from the gain_control aura attached to
        // it. Elk's power of 3 is its base 2 plus the anthem's +1, and both changes revert once
        // the aura and the anthem leave.
        Assert.Equal((1, 3), (duel.CharacteristicsOf(bear).Controller, duel.CharacteristicsOf(elk).Power));
        duel.MoveObject(aura.Id, Zone.Graveyard);
        duel.MoveObject(anthem.Id, Zone.Graveyard);
        Assert.Equal((0, 2), (duel.CharacteristicsOf(bear).Controller, duel.CharacteristicsOf(elk).Power));
    }

    [Fact]
    public void StaticEventModifiersActWhileTheirPermanentIsOnTheBattlefield()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Source"), 0, Zone.Battlefield).Id;
        duel.Put(Duels.Scripted("Echo", "static: set_event_amount"), 0, Zone.Battlefield);
        duel.DealDamage(source, Target.Player(1), 4);
        var dampener = duel.Put(Duels.Scripted("Dampener", "static: set_event_amount amount=1"), 0, Zone.Battlefield).Id;
        duel.DealDamage(source, Target.Player(1), 4);
        duel.MoveObject(dampener, Zone.Graveyard);
        duel.Put(Duels.Scripted("Ward", "static: prevent_event amount=1"), 1, Zone.Battlefield);
        duel.DealDamage(source, Target.Player(1), 4);

        // The three hits come to 4, 1 and 3. The echo with no amount leaves the first at 4, and
        // the dampener sets the second to 1. The ward prevents 1 of the third after the dampener
        // has gone, so life falls from 20 to 12.
        Assert.Equal(12, duel.State.Player(1).Life);
    }

    [Fact]
    public void PreventionReducesDamageAndRecordsIt()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Shield"), 0, Zone.Battlefield).Id;
        var prevent = Duels.Script("prevent_event amount=2");
        var damage = new GameEvent { Kind = GameEventKind.DamageDealt, Seat = 0, Amount = 5 };

        // Prevention subtracts its amount: 5 - 2 leaves 3. An event of 1 is prevented entirely,
        // and ModifyEvent then returns null and no event.
        Assert.Equal(3, prevent.ModifyEvent(ContextOf(duel, source, 0), damage)!.Amount);
        Assert.Null(prevent.ModifyEvent(ContextOf(duel, source, 0), damage with { Amount = 1 }));
        var unpreventable = damage with { IsUnpreventable = true };
        // Unpreventable damage comes back as the very same instance, with nothing subtracted.
        Assert.Same(unpreventable, prevent.ModifyEvent(ContextOf(duel, source, 0), unpreventable));
        Assert.Equal("Prevent 2 damage", prevent.EventCaption(ContextOf(duel, source, 0), damage));
        // Each prevention records a DamagePrevented event with the amount actually prevented. That
        // is 2 for the first call and 1 for the second, and nothing for the unpreventable event.
        Assert.Equal([2, 1], duel.State.Events.Where(e => e.Kind == GameEventKind.DamagePrevented).Select(e => e.Amount));
    }

    [Fact]
    public void ReplacementsChangeEventsTheEngineProposes()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Rest"), 0, Zone.Battlefield).Id;
        var victim = duel.Put(Duels.Card("Victim"), 1, Zone.Battlefield).Id;
        // The move_event replacement is scoped to the victim object only. The amount replacement
        // has no object list, and it applies to the damage queued below. Both are tied to source.
        duel.AddReplacement(Duels.Script("move_event"), source, 0, [victim]);
        duel.AddReplacement(Duels.Script("set_event_amount amount=1"), source, 0);

        // MoveObject returns the id of the moved object, and that id is the one read back below.
        var moved = duel.MoveObject(victim, Zone.Graveyard);
        duel.Queue([new DamageOperation(source, Target.Player(1), 4, false, false)]);

        // The proposed move to the graveyard became exile, and ExiledBy records the replacement's
        // source.
        Assert.Equal((Zone.Exile, (int?)source), (duel.State.Objects[moved].Zone, duel.State.Objects[moved].ExiledBy));
        // set_event_amount amount=1 turned 4 damage into 1, so life goes from 20 to 19.
        Assert.Equal(19, duel.State.Player(1).Life);
        Assert.Equal("Exile it instead", Duels.Script("move_event").EventCaption(ContextOf(duel, source, 0),
            new GameEvent { Kind = GameEventKind.ZoneChanged }));
        // Once the source leaves the battlefield its replacements stop applying. The next 4 damage
        // lands in full: 19 - 4 = 15.
        duel.MoveObject(source, Zone.Graveyard);
        duel.Queue([new DamageOperation(source, Target.Player(1), 4, false, false)]);
        Assert.Equal(15, duel.State.Player(1).Life);
    }

    [Fact]
    public void RedirectionSendsDamageToTheReferencedPlayer()
    {
        var duel = Duels.TwoPlayers();
        var source = duel.Put(Duels.Card("Pariah"), 0, Zone.Battlefield).Id;
        var redirect = Duels.Script("redirect_event to=each_opponent");
        var damage = new GameEvent { Kind = GameEventKind.DamageDealt, Seat = 0, Amount = 2 };

        // In a two-player duel, each_opponent of seat 0 is seat 1, so the damage event's Seat
        // becomes 1.
        Assert.Equal(1, redirect.ModifyEvent(ContextOf(duel, source, 0), damage)!.Seat);
        // The caption names the player of the new seat, while Describe keeps the reference as
        // written in the script.
        Assert.Equal("Dealt to Bo instead", redirect.EventCaption(ContextOf(duel, source, 0), damage));
        Assert.Equal("it's dealt to each opponent instead", redirect.Describe(EffectText.Plain));
        // With no to parameter the redirect changes nothing and returns the same event instance.
        Assert.Same(damage, Duels.Script("redirect_event").ModifyEvent(ContextOf(duel, source, 0), damage));
    }
}
