/*
 * Round-trips views, operations and enums through the source-generated System.Text.Json contexts
 * DuelJsonContext, OperationJsonContext and CoreEnumJsonContext. Each case checks both the written
 * JSON text and the values read back. Bear builds one small creature card view that is reused in
 * several zones.
 */
using System.Text.Json;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Serialization;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Tests.Views;

public class JsonContextTests
{
    /// <summary>
    /// Each call gives a fresh view that differs only in id and zone, so the zones read back show
    /// which bear came from which place.
    /// </summary>
    private static CardView Bear(int id, Zone zone) => new()
    {
        Id = id, Name = "Bear", Zone = zone, IsCreature = true, Types = CardTypes.Creature, Colors = ManaColors.Green, Power = 2,
        Abilities = [new AbilityView { Kind = AbilityKind.Activated, Effect = EffectKind.ModifyPowerToughness, GrantedKeywords = ["trample"], ManaCost = 1 }],
    };

    [Fact]
    public void DuelViewsAndActionsGoThroughJsonAndBack()
    {
        var action = new GameAction { Kind = GameActionKind.CastSpell, Seat = 1, ObjectId = 0, Target = Target.Player(0), Mode = 2 };
        var view = new DuelView
        {
            TurnNumber = 3, Step = Step.DeclareBlockers, ActiveSeat = 0, ViewerSeat = 1,
            Players = [new PlayerView { Seat = 0, Life = 17 }, new PlayerView { Seat = 1, Life = 20, Graveyard = [Bear(9, Zone.Graveyard)] }],
            Battlefield = [Bear(4, Zone.Battlefield)], Hand = [Bear(5, Zone.Hand)],
            Stack = [new StackItemView { Id = 8, Name = "Shock", Targets = [Target.Object(4)] }],
            Request = new RequestView { Kind = PendingRequestKind.ChooseTarget, Seat = 1, SourceObjectId = 0, Candidates = [4], NameRule = new CardNameRule("name_nonland"),
                HiddenCandidates = [Bear(6, Zone.Library)] },
            BoostedCasts = [new BoostedCastView(5, action, ManaColor.Red)],
        };

        // Serialization uses the generated type info, not reflection, so every type reachable from
        // DuelView must be known to the context.
        var json = JsonSerializer.Serialize(view, DuelJsonContext.Default.DuelView);
        var back = JsonSerializer.Deserialize(json, DuelJsonContext.Default.DuelView)!;

        // Enum values are written by name and property names in snake_case, as the two substrings
        // show.
        Assert.Contains("\"step\":\"DeclareBlockers\"", json);
        Assert.Contains("\"source_object_id\":0", json);
        Assert.Equal((3, 1, 17), (back.TurnNumber, back.ViewerSeat, back.Players[0].Life));
        Assert.Equal(["trample"], back.Battlefield[0].Abilities[0].GrantedKeywords);
        Assert.Equal((Zone.Graveyard, Zone.Library), (back.Players[1].Graveyard[0].Zone, back.Request!.HiddenCandidates![0].Zone));
        // The name rule built from name_nonland reads back with land as its excluded type.
        Assert.Equal(CardTypes.Land, back.Request!.NameRule!.ExcludedTypes);
        // GameAction compares equal by value, both when nested inside the boosted cast and after a
        // standalone round trip.
        Assert.Equal(action, back.BoostedCasts[0].Boost);
        Assert.Equal(action, JsonSerializer.Deserialize(JsonSerializer.Serialize(action, DuelJsonContext.Default.GameAction), DuelJsonContext.Default.GameAction));
    }

    [Fact]
    public void PendingOperationsKeepTheirTypesThroughJson()
    {
        var damage = new GameEvent { Kind = GameEventKind.DamageDealt, Seat = 1, Amount = 3, Targets = [Target.Player(1)] };
        // The list is declared with the base Operation type, so each element has to carry a type
        // discriminator to come back as its own subclass.
        List<Operation> operations =
        [
            new TapOperation(4) { Id = 1, CauseId = 9 },
            new ZoneChangeOperation(5, Zone.Exile, MoveOptions.None with { EntersTapped = true, Counters = new Dictionary<string, int> { ["time"] = 2 } }),
            new ManaOperation(0, ManaColor.Green, 2, 4, new ManaRestriction(ManaUse.CreatureSpell)),
            new CommitDamageOperation(damage, [7], 3),
            new ReplaceOperation(damage, [new ReplacementKey(4, 1)], [], new LifeOperation(1, -3, true), [], [new DamageRedirection(Target.Object(4), 1)]),
            new ContinueEffectOperation(2, 0, new EffectProgress(1, [5], [0])),
        ];
        var results = new Dictionary<int, OperationResult> { [1] = new(2, 5, [1, 2]) };

        var json = JsonSerializer.Serialize(operations, OperationJsonContext.Default.ListOperation);
        var back = JsonSerializer.Deserialize(json, OperationJsonContext.Default.ListOperation)!;

        // The discriminator is written as a lowercase "type" property, with tap for TapOperation.
        Assert.Contains("\"type\":\"tap\"", json);
        // Every element returns as the same subclass, in the same order.
        Assert.Equal(operations.Select(operation => operation.GetType()), back.Select(operation => operation.GetType()));
        Assert.Equal(9, back[0].CauseId);
        Assert.Equal(2, ((ZoneChangeOperation)back[1]).Options.Counters!["time"]);
        Assert.Equal(ManaUse.CreatureSpell, ((ManaOperation)back[2]).Restriction.Use);
        var replace = (ReplaceOperation)back[4];
        // The nested proposal keeps its LifeOperation subtype and its delta of -3, and the event
        // inside keeps its amount of 3.
        Assert.Equal((-3, 3), (((LifeOperation)replace.Proposal).Delta, replace.Event.Amount));
        Assert.Equal(new ReplacementKey(4, 1), replace.Applied[0]);
        Assert.Equal([5], ((ContinueEffectOperation)back[5]).Progress.Values);
        // Results keyed by operation id round-trip through their own dictionary type info. Here 5
        // is the ObjectId passed to the constructor.
        Assert.Equal(5, JsonSerializer.Deserialize(JsonSerializer.Serialize(results, OperationJsonContext.Default.DictionaryInt32OperationResult),
            OperationJsonContext.Default.DictionaryInt32OperationResult)![1].ObjectId);
    }

    [Fact]
    public void CoreEnumsWriteLowercaseNamesAndReadEitherSpelling()
    {
        // Single enum values are written as lowercase snake_case strings.
        Assert.Equal("\"white\"", JsonSerializer.Serialize(ManaColor.White, CoreEnumJsonContext.Default.ManaColor));
        Assert.Equal("\"add_mana_of_land\"", JsonSerializer.Serialize(EffectKind.AddManaOfLand, CoreEnumJsonContext.Default.EffectKind));
        // Flag combinations are written as one string of comma-separated lowercase names.
        Assert.Equal("\"white, red\"", JsonSerializer.Serialize(ManaColors.White | ManaColors.Red, CoreEnumJsonContext.Default.ManaColors));
        Assert.Equal(ManaColor.Green, JsonSerializer.Deserialize("\"green\"", CoreEnumJsonContext.Default.ManaColor));
        // Reading accepts the PascalCase name as well as the lowercase form.
        Assert.Equal(TriggerEvent.EndStep, JsonSerializer.Deserialize("\"EndStep\"", CoreEnumJsonContext.Default.TriggerEvent));
        // The nullable enum type reads JSON null as null.
        Assert.Null(JsonSerializer.Deserialize("null", CoreEnumJsonContext.Default.NullableEffectKind));
        Assert.Equal(RuleKind.CantBlock, JsonSerializer.Deserialize(JsonSerializer.Serialize(RuleKind.CantBlock, CoreEnumJsonContext.Default.RuleKind), CoreEnumJsonContext.Default.RuleKind));
    }
}
