/*
 * Checks the overworld model against the small map built by Worlds: grid steps, distances and
 * cells, map lookups, seeded dungeon layouts, dungeon content read against a card library, and the
 * JSON save shapes of dungeon, quest and site state. It then runs a SiteDirector through placing
 * sites, resolving visits and ticking until one site respawns. The last cases check how a
 * WorldPresence copies progression back onto a character, and which properties monsters and
 * avatars derive from their fields.
 */
using MtgAdventure.Core;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Dungeons;
using MtgAdventure.Core.Progression;
using MtgAdventure.Core.Quests;
using MtgAdventure.Core.Regions;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Sites;
using MtgAdventure.Core.World;
using System.Text.Json;

namespace MtgAdventure.Tests.World;

public class OverworldTests
{
    [Fact]
    public void GridAndMapAnswerTheirQueries()
    {
        var map = Worlds.Map();
        var origin = new GridPosition(3, 3);

        // y grows southward, so north-east adds one to x and takes one from y.
        Assert.Equal(new GridPosition(4, 2), origin.Step(Direction.NorthEast));
        // From (3,3) to (6,1) the distance adds the offsets, 3 + 2 = 5, while the step count, with
        // diagonals allowed, is the larger offset, 3.
        Assert.Equal((5, 3), (origin.DistanceTo(new GridPosition(6, 1)), origin.StepsTo(new GridPosition(6, 1))));
        // Cells are two tiles wide with division rounded down, so tile -3 falls in cell -2, not
        // -1.
        Assert.Equal(new GridPosition(-2, -1), MapGrid.CellOf(new GridPosition(-3, -1)));
        // Cell (2,3) covers tiles 4–5 across and 6–7 down, listed row by row.
        Assert.Equal([new(4, 6), new(5, 6), new(4, 7), new(5, 7)], MapGrid.TilesOf(new GridPosition(2, 3)));
        // A 30-cell map is 60 tiles wide; tile (0,5) lies in the water border, and tile (40,10) is
        // in cell (20,5), which is forest because 20 is past the halfway mark of 15.
        Assert.Equal((60, Terrain.Water, Terrain.Forest), (map.Width, map[new GridPosition(0, 5)], map[new GridPosition(40, 10)]));
        // Tile (1,1) is in border cell (0,0), which is water.
        Assert.False(map.IsPassable(new GridPosition(1, 1)));
        // Tile x runs from 0 to 59, so x = 60 is off the map.
        Assert.True(map.IsReachable(new GridPosition(5, 5)) && !map.Contains(new GridPosition(60, 0)));
        // The town placed at (50,50) is also found from tile (51,51).
        Assert.Equal("Brook", map.TownAt(new GridPosition(51, 51))!.Name);
        // TownIndexOf takes a town id and gives its list index, with -1 for an unknown id.
        Assert.Equal((1, -1), (map.TownIndexOf(2), map.TownIndexOf(9)));
        Assert.Equal(ManaColor.Black, map.CastleAt(new GridPosition(11, 51))!.Color);
        Assert.True(map.IsGate(new GridPosition(57, 5)));
        Assert.Equal(108, map.FarthestReachableDistance);
    }

    [Fact]
    public void DungeonLayoutsFollowTheirSeed()
    {
        var layout = DungeonLayout.Generate(42);
        var again = DungeonLayout.Generate(42);

        // The same seed must give the same rooms and the same entry, boss and hoard tiles, while
        // seed 43 gives different rooms.
        Assert.Equal(layout.Rooms, again.Rooms);
        Assert.Equal((layout.Entry, layout.Boss, layout.Hoard), (again.Entry, again.Boss, again.Hoard));
        Assert.NotEqual(layout.Rooms, DungeonLayout.Generate(43).Rooms);
        Assert.All(new[] { layout.Entry, layout.Boss, layout.Hoard }, tile => Assert.True(layout.IsWalkable(tile)));
        // The tile one step in from each room's top-left corner is floor.
        Assert.All(layout.Rooms, room => Assert.True(layout.IsFloor(new GridPosition(room.Left + 1, room.Top + 1))));
    }

    [Fact]
    public void DungeonContentReadsRulesFacesAndThemesAgainstTheLibrary()
    {
        // The library knows only torch, so every mention of "lost" is unknown.
        var library = CardLibrary.Read(["""{"id": "torch", "name": "Torch"}"""], []);
        var content = DungeonContent.Read("""
            {"houseRules": {"crypt": ["torch", "lost"]}, "dieFaces": [{"life": 3}, {"startWith": "lost"}, {"startWith": "torch", "life": -2}],
             "themes": {"rot": {"name": "{name} of Rot", "kind": "crypt", "guards": -1, "tiers": [null, {"damage": 2}, null]}}}
            """, library);

        // House rules keep only the card ids the library knows.
        Assert.Equal(["torch"], content.HouseRulesOf(DungeonKind.Crypt));
        // The face starting with the unknown card is dropped, and a life change of -2 comes back
        // as 0.
        Assert.Equal([new DieFace(3, null), new DieFace(0, "torch")], content.DieFaces);
        var theme = content.ThemeOf("rot")!;
        // The theme key becomes the region id, and guards of -1 become 0.
        Assert.Equal(("rot", DungeonKind.Crypt, 0), (theme.RegionId, theme.Kind, theme.Guards));
        // Null tiers keep their places, so the damage set on the second tier is found at index 1.
        Assert.Equal(2, theme.Tiers![1].Damage);
        // A theme whose kind is castle is rejected.
        Assert.Throws<ContentException>(() => DungeonContent.Read("""{"themes": {"x": {"name": "{name}", "kind": "castle"}}}""", library));
    }

    [Fact]
    public void DungeonQuestAndSiteStateGoThroughJsonAndBack()
    {
        var dungeons = new DungeonState { NextId = 3 };
        dungeons.Dungeons.Add(new Dungeon { Id = 7, Kind = DungeonKind.Crypt, Entrance = new(4, 5), LayoutSeed = 9, BeatenGuards = [2, 1], IsBossBeaten = true, RegionId = "rot" });
        var dungeonsBack = JsonSerializer.Deserialize<DungeonStateData>(JsonSerializer.Serialize(DungeonStateData.From(dungeons)))!.ToState();
        // The stored NextId of 3 comes back as 8, one past the highest dungeon id of 7, and the
        // region id "rot" comes back as the theme id.
        Assert.Equal((8, 7, "rot", true), (dungeonsBack.NextId, dungeonsBack.Dungeons[0].Id, dungeonsBack.Dungeons[0].ThemeId, dungeonsBack.Dungeons[0].IsBossBeaten));
        // Beaten guards come back as a set whose order is not kept, so the test sorts them.
        Assert.Equal([1, 2], dungeonsBack.Dungeons[0].BeatenGuards.Order());

        var quests = new QuestState();
        quests.Boards[1] = [new Quest { Id = 4, Kind = QuestKind.Hunt, GiverTownId = 1, Difficulty = QuestDifficulty.Hard, Lair = new(3, 3), Color = ManaColor.Red, Required = 2 }];
        quests.Quarries[4] = new(8, 9);
        var questsBack = JsonSerializer.Deserialize<QuestStateData>(JsonSerializer.Serialize(QuestStateData.From(quests)))!.ToState();
        var quest = Assert.Single(questsBack.Boards[1]);
        // The nullable lair and color must survive the round trip.
        Assert.Equal((QuestDifficulty.Hard, (GridPosition?)new GridPosition(3, 3), (ManaColor?)ManaColor.Red, 2), (quest.Difficulty, quest.Lair, quest.Color, quest.Required));
        Assert.Equal(new GridPosition(8, 9), questsBack.Quarries[4]);

        var shrine = new SiteDefinition { Id = "shrine", Kind = SiteKind.Shrine, Life = 3 };
        var sites = new SiteState { IsSeeded = true, NextId = 2 };
        sites.Sites.Add(new Site { Id = 5, Definition = shrine, Position = new(6, 6), Color = ManaColor.Green, TicksLeft = 10, VisitedBy = ["b", "a"] });
        sites.Blessings["a"] = 3;
        var sitesBack = JsonSerializer.Deserialize<SiteStateData>(JsonSerializer.Serialize(SiteStateData.From(sites)))!.ToState([shrine]);
        // NextId comes back as 6, one past the only site's id of 5.
        Assert.Equal((6, ManaColor.Green, 3), (sitesBack.NextId, sitesBack.Sites[0].Color, sitesBack.Blessings["a"]));
        // A site whose definition id is not among the given definitions is dropped.
        Assert.Empty(new SiteStateData { Sites = [new SiteData { Id = 1, Definition = "gone", Color = "red" }] }.ToState([shrine]).Sites);
    }

    [Fact]
    public void SiteDirectorPlacesTicksAndResolvesVisits()
    {
        var definitions = SiteDefinition.Read("""
            [{"id": "cache", "kind": "cache", "per_1000_cells": 3, "gold": 10, "gold_per_tier": 5, "card_choices": 3, "card_picks": 1, "lifetime_minutes": 1, "respawn_minutes": 1},
             {"id": "shrine", "kind": "shrine", "terrains": ["forest"], "life": 4, "per_1000_cells": 1},
             {"id": "merchant", "kind": "merchant", "colors": ["red"], "terrains": ["plains"]}]
            """);
        // An invite radius of 100 covers the whole map.
        var world = new WorldSimulation(Worlds.Map(), new RegionMap([]), new DungeonState(), new WorldRules(InviteRadius: 100));
        var ann = Worlds.Avatar("ann", new GridPosition(20, 20));
        world.Players.Add(ann);
        // A fixed seed makes placement the same on every run.
        var director = new SiteDirector(world, new SiteState(), definitions, new SeededRandom(5));

        director.Start();
        // Of the three definitions, only the merchant has no per_1000_cells, yet it is still
        // placed once.
        Assert.Equal((2, 1, 1), (director.Sites.Count(site => site.Kind == SiteKind.Cache), director.Sites.Count(site => site.Kind == SiteKind.Shrine),
            director.Sites.Count(site => site.Kind == SiteKind.Merchant)));
        // Every site must be found again at its own position.
        Assert.All(director.Sites, site => Assert.Same(site, director.At(site.Position)));
        var shrine = director.Sites.Single(site => site.Kind == SiteKind.Shrine);
        // The shrine lands on its only allowed terrain.
        Assert.Equal(Terrain.Forest, world.Map[shrine.Position]);
        // A merchant limited to red gets red.
        Assert.Equal(ManaColor.Red, director.Sites.Single(site => site.Kind == SiteKind.Merchant).Color);

        var events = new List<WorldEvent>();
        var cache = director.Sites.First(site => site.Kind == SiteKind.Cache);
        director.Enter(ann, cache, events);
        // Entering a cache gives exactly one event, carrying loot.
        var loot = Assert.Single(events).Loot!;
        Assert.Equal(ProgressionRules.StartingGold + loot.Gold, ann.Character.Gold);
        // Cache gold is the base plus the per-tier amount times the tier at its position, which is
        // 10 + 5 × tier.
        Assert.Equal(10 + 5 * world.TierAt(cache.Position), loot.Gold);
        // An opened cache is removed at once.
        Assert.Null(director.Find(cache.Id));

        director.Enter(ann, shrine, events);
        director.Enter(ann, shrine, events);
        // A second shrine visit by the same player gives AlreadyBlessed instead of a new blessing.
        Assert.Equal([WorldEventKind.Blessed, WorldEventKind.AlreadyBlessed], events.Skip(1).Select(worldEvent => worldEvent.Kind));
        // The blessing equals the shrine's life of 4; taking it returns 4 and leaves 0.
        Assert.Equal((4, 4, 0), (director.BlessingOf("ann"), director.TakeBlessing("ann"), director.BlessingOf("ann")));

        var merchant = director.Sites.Single(site => site.Kind == SiteKind.Merchant);
        director.Enter(ann, merchant, events);
        // Entering a merchant puts the avatar in town and records that merchant as the one it is
        // trading with.
        Assert.Equal((AvatarActivity.InTown, merchant), (ann.Activity, director.MerchantOf(ann)));

        var firstIds = director.Sites.Max(site => site.Id);
        // Runs exactly one minute of ticks, the lifetime and respawn delay of the cache
        // definition.
        for (var tick = 0; tick < SiteRules.TicksFor(1); tick++)
            director.Tick();
        Assert.Contains(merchant, director.Sites);
        // A new cache appears with an id above every earlier one, so ids are not reused.
        Assert.True(Assert.Single(director.Sites, site => site.Kind == SiteKind.Cache).Id > firstIds);
        // Afterwards exactly one respawn, for the cache definition, is still pending.
        Assert.Equal("cache", Assert.Single(director.State.Respawns).Definition.Id);

        var farFromTowns = new SiteDirector(world, new SiteState(), SiteDefinition.Read("""[{"id": "bog", "kind": "merchant", "terrains": ["swamp"]}]"""),
            new SeededRandom(5));
        farFromTowns.Start();
        // On this map a merchant limited to swamp is not placed at all.
        Assert.Empty(farFromTowns.Sites);
    }

    [Fact]
    public void PresenceCarriesProgressionBetweenCharacterAndWorld()
    {
        var character = new Character { Id = "c1", Name = "Ann", Gold = 70, Life = 8, DuelsWon = 3, IsEdited = true };
        character.Amulets[ManaColor.Red] = 2;
        // An amulet count of 0 is not carried into the presence.
        character.Amulets[ManaColor.Blue] = 0;
        character.Quests.Add(new Quest { Id = 1, Kind = QuestKind.Courier });

        var presence = WorldPresence.From(character, "token", new GridPosition(1, 2), 5);
        presence.Gold = 90;
        presence.IsEdited = false;
        presence.HasStarter = true;
        var home = new Character { Id = "c1", IsEdited = true };
        home.Amulets[ManaColor.Green] = 1;
        // Home already has a green amulet and is marked edited, so this shows which fields the
        // presence overwrites.
        presence.ApplyTo(home);

        Assert.Equal(["Red"], presence.Amulets.Keys.Select(color => color.ToString()));
        // Gold takes the presence's new value, IsEdited stays true even though the presence holds
        // false, and HasStarter lands in HasStarterHere.
        Assert.Equal((90, 8, 3, true, true), (home.Gold, home.Life, home.DuelsWon, home.IsEdited, home.HasStarterHere));
        // Home's amulets are replaced, not merged: its green amulet is gone.
        Assert.Equal([ManaColor.Red], home.Amulets.Keys);
        Assert.Single(home.Quests);
    }

    [Fact]
    public void MonstersAndAvatarsDeriveTheirState()
    {
        // Two one-card decks: deck a is red and deck b is green.
        var tribe = MonsterDefinition.FromData(new MonsterData { Id = "goblins", Decks = new() { ["a"] = new() { ["bolt"] = "{R}" }, ["b"] = new() { ["bear"] = "{1}{G}" } } });
        Monster Monster(MonsterRole role, int id = 1) => new() { Id = id, Definition = tribe, Role = role, Region = new Region("r", null, []) };

        // Monster id 3 picks deck b, whose colors are green.
        Assert.Equal(("b", ManaColors.Green), (Monster(MonsterRole.Roaming, 3).DeckId, Monster(MonsterRole.Roaming, 3).Colors));
        Assert.False(Monster(MonsterRole.DungeonGuard).IsBoss);
        Assert.False(Monster(MonsterRole.RandomWizard).IsStationary);
        Assert.False(Monster(MonsterRole.Roaming).IsBoss || Monster(MonsterRole.Roaming).IsStationary);
        Assert.True(Monster(MonsterRole.Rival).IsCampaignBoss && !Monster(MonsterRole.DungeonBoss).IsCampaignBoss);
        // A monster with stun ticks left is not free.
        Assert.False(new Monster { Id = 1, Definition = tribe, Region = new Region("r", null, []), StunTicks = 2 }.IsFree);

        var avatar = Worlds.Avatar("bo", new GridPosition(4, 4), new Character { Id = "bo", Clothing = ManaColor.Red });
        // The clothing color is appended in lower case to the base sprite.
        Assert.Equal("character/bo_red", avatar.DressedSprite);
        Assert.True(avatar.CanBeEncountered);
        avatar.GraceTicks = 1;
        // Grace ticks block encounters.
        Assert.False(avatar.CanBeEncountered);
        avatar.DungeonId = 2;
        avatar.ReturnPosition = new GridPosition(9, 9);
        // Inside a dungeon, the overworld position is the return position, not the dungeon
        // position.
        Assert.Equal(new GridPosition(9, 9), avatar.OverworldPosition);
    }

    /// <summary>
    /// Ten ticks a second times 120 seconds gives 1200 ticks for two minutes.
    /// </summary>
    [Fact]
    public void SiteTimingCountsTenTicksASecond() => Assert.Equal(1200, SiteRules.TicksFor(2));
}
