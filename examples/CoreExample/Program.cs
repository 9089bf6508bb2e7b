/*
 * Reads two cards from JSON card data, supplying a script only for the card that asks for one, and
 * prints the seer's characteristics. It then builds a two-seat duel from a seed, puts the seer on
 * the battlefield for seat 0, resolves the seer's first ability against Bo, and prints Bo's
 * library and graveyard counts before and after. Finally it draws two cards for Ann, builds a view
 * of her main phase with the ViewOf helper, and prints the action the heuristic AI picks from one
 * action per hand card plus passing priority.
 */
using MtgAdventure.Core.Ai;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

// Two cards from card data; the forest-walker's script gives it a mill ability.
var library = CardLibrary.Read(
    [
        """{"id": "forest", "name": "Forest", "types": ["Land"], "subtypes": ["Forest"], "supertypes": ["Basic"]}""",
        """{"id": "bog_seer", "name": "Bog Seer", "mana_cost": "{1}{B}", "types": ["Creature"], "colors": ["B"], "power": "1", "toughness": "2", "requires_script": true}""",
    ],
    [],
    id => id == "bog_seer" ? "activated: cost {T}; mill who=target amount=2" : null);
// The `!` uses below assume both ids were read; no check is made on what TryGet returns.
library.TryGet("forest", out var forest);
library.TryGet("bog_seer", out var seer);
Console.WriteLine($"{seer!.Name}: {seer.TypeLine}, {seer.ManaCost}, {seer.Power}/{seer.Toughness}");

// A duel from a setup: two seats, twenty-card decks shuffled from the seed.
var duel = new DuelEngine(new DuelSetup(7,
[
    new SeatSetup("Ann", 0, [.. Enumerable.Repeat(forest!, 10), .. Enumerable.Repeat(seer, 10)]),
    new SeatSetup("Bo", 1, [.. Enumerable.Repeat(forest!, 20)]),
]));
var onBoard = duel.Put(seer, 0, Zone.Battlefield);
var ability = seer.Abilities[0];
Console.WriteLine($"Bo's library: {duel.State.Player(1).Library.Count} cards; resolving \"{string.Join("; ", ability.Effects.Select(effect => effect.Describe(EffectText.Plain)))}\"");
// The only target is seat 1, which the script's "who=target" refers to.
duel.Resolve(ability, onBoard.Id, 0, [Target.Player(1)]);
Console.WriteLine($"Bo's library: {duel.State.Player(1).Library.Count} cards, graveyard {duel.State.Player(1).Graveyard.Count}");

// The AI, in Ann's seat, on a view of her main phase with two cards in hand.
duel.DrawCards(0, 2);
// Controller, types, mana value, power and toughness come from CharacteristicsOf, not from the
// card definition. Every view gets a single Spell ability view, whatever the card's abilities are.
CardView ViewOf(int id)
{
    var card = duel.State.Objects[id];
    var traits = duel.CharacteristicsOf(card);
    return new CardView
    {
        Id = id, CardId = card.Definition.Id, Name = card.Definition.Name, Owner = card.Owner, Controller = traits.Controller, Zone = card.Zone,
        Types = traits.Types, IsLand = (traits.Types & CardTypes.Land) != 0, IsCreature = (traits.Types & CardTypes.Creature) != 0,
        ManaValue = traits.ManaValue, Power = traits.Power, Toughness = traits.Toughness, Abilities = [new AbilityView { Kind = AbilityKind.Spell }],
    };
}
var view = new DuelView
{
    TurnNumber = 1, Step = Step.PrecombatMain, ActiveSeat = 0, ViewerSeat = 0,
    Players = [.. duel.State.Players.Select(player => new PlayerView { Seat = player.Seat, Team = player.Team, Name = player.Name, Life = player.Life, IsActive = player.Seat == 0 })],
    Hand = [.. duel.State.Player(0).Hand.Select(ViewOf)],
    Battlefield = [ViewOf(onBoard.Id)],
};
// A land in hand becomes PlayLand and any other card becomes CastSpell. PassPriority is appended,
// so the list is never empty.
var legal = view.Hand.Select(card => new GameAction { Kind = card.IsLand ? GameActionKind.PlayLand : GameActionKind.CastSpell, Seat = 0, ObjectId = card.Id })
    .Append(new GameAction { Kind = GameActionKind.PassPriority, Seat = 0 }).ToList();
var choice = new HeuristicStrategy().ChooseAction(view, legal);
// The pass action sets no ObjectId, so only an action with a positive object id adds a card name.
Console.WriteLine($"Hand: {string.Join(", ", view.Hand.Select(card => card.Name))}; the AI chooses {choice.Kind}"
    + (choice.ObjectId > 0 ? $" ({duel.State.Objects[choice.ObjectId].Definition.Name})" : ""));
