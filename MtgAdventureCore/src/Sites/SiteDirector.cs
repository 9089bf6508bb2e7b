/*
 * Places overworld sites from their definitions, counts down their lifetimes and respawns, and
 * resolves a player stepping into one. Start either seeds sites once or, for loaded state, only
 * re-registers them. Tick expires sites and retries pending respawns. Enter dispatches on the site
 * kind: caches pay out and close, shrines bless, and every other kind puts the player in town.
 * Open chooses a tile with FindTile or MerchantTile, then builds the Site and records it in both
 * SiteState and the _byCell index. Close undoes both and queues a respawn. SiteState holds
 * everything persistent, and the index is rebuilt by Start, so At finds nothing until Start has
 * run.
 */
using MtgAdventure.Core.Dungeons;
using MtgAdventure.Core.Progression;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Regions;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Sites;

public sealed class SiteDirector
{
    /// <summary>
    /// Fallback terrain pool for FindTile when a definition lists no terrains of its own.
    /// </summary>
    private static readonly Terrain[] ColorTerrains =
        [Terrain.Plains, Terrain.Shore, Terrain.Swamp, Terrain.Mountains, Terrain.Forest];

    private readonly WorldSimulation _world;
    private readonly IReadOnlyList<SiteDefinition> _definitions;
    private readonly SeededRandom _random;
    /// <summary>
    /// Map cell to site, keyed by MapGrid.CellOf. Kept in step with State.Sites by Track and Close,
    /// never persisted, and a later Track on the same cell overwrites the earlier entry.
    /// </summary>
    private readonly Dictionary<GridPosition, Site> _byCell = new();

    internal SiteDirector(
        WorldSimulation world, SiteState state,
        IReadOnlyList<SiteDefinition> definitions, SeededRandom random)
    {
        _world = world;
        State = state;
        _definitions = definitions;
        _random = random;
    }

    public SiteState State { get; }

    public IReadOnlyList<Site> Sites => State.Sites;

    /// <summary>
    /// The tile is reduced to its cell first, so any tile inside a site's cell finds that site.
    /// </summary>
    public Site? At(GridPosition tile) => _byCell.GetValueOrDefault(MapGrid.CellOf(tile));

    /// <summary>
    /// A null id compares unequal to every int Id, so a null or unknown id gives null.
    /// </summary>
    public Site? Find(int? siteId) => State.Sites.FirstOrDefault(site => site.Id == siteId);

    /// <summary>The town site the player is currently standing in, if it is a merchant.</summary>
    public Site? MerchantOf(PlayerAvatar player)
    {
        if (player.Activity != AvatarActivity.InTown)
        {
            return null;
        }

        // A player whose SiteId points at a non-merchant site, or at a site that is gone, gets
        // null.
        var site = Find(player.SiteId);
        return site is { Kind: SiteKind.Merchant } ? site : null;
    }

    /// <summary>The life blessing a player holds, 0 if none.</summary>
    public int BlessingOf(string playerKey) => State.Blessings.GetValueOrDefault(playerKey);

    /// <summary>Spends a player's blessing.</summary>
    public int TakeBlessing(string playerKey) =>
        State.Blessings.Remove(playerKey, out var life) ? life : 0;

    /// <summary>
    /// Loaded state (IsSeeded) only has its sites re-tracked, which gives them fresh entity ids.
    /// Otherwise each definition with no set, or with a set some region holds, is opened
    /// Count(reachable cells) times.
    /// </summary>
    internal void Start()
    {
        if (State.IsSeeded)
        {
            foreach (var site in State.Sites)
            {
                Track(site);
            }

            return;
        }

        // Set before generating, so a later Start takes the re-track path and never seeds twice.
        State.IsSeeded = true;
        foreach (var definition in _definitions.Where(definition =>
            definition.Set == null || _world.Regions.Holding(definition.Set) != null))
        {
            for (var index = definition.Count(_world.Map.ReachableCells); index > 0; index--)
            {
                // Those without a place right now wait in the respawn queue.
                if (!Open(definition, avoidsPlayers: false))
                {
                    // A fixed 300-tick retry, unlike Close, which waits the definition's
                    // RespawnMinutes.
                    State.Respawns.Add(new SiteRespawn
                    {
                        Definition = definition,
                        TicksLeft = 300,
                    });
                }
            }
        }
    }

    internal void Tick()
    {
        // Only sites with positive TicksLeft count down, so a site at 0 never expires here. ToList
        // copies the list because Close removes from State.Sites during the loop.
        foreach (var site in State.Sites.Where(site => site.TicksLeft > 0).ToList())
        {
            // A site at 1 drops to 0 and is handled this tick. A site at 2 drops to 1 and waits.
            if (--site.TicksLeft > 0)
            {
                continue;
            }

            // Anyone still trading in it keeps it open one more tick.
            if (IsOccupied(site))
            {
                // Setting 1 makes the next tick decrement it to 0 and check occupancy again.
                site.TicksLeft = 1;
            }
            else
            {
                Close(site);
            }
        }

        foreach (var respawn in State.Respawns.ToList())
        {
            // An entry loaded with 0 goes to -1 and is tried at once.
            if (--respawn.TicksLeft > 0)
            {
                continue;
            }

            // Nowhere to put it right now? Then it is still on its way.
            if (Open(respawn.Definition, avoidsPlayers: true))
            {
                State.Respawns.Remove(respawn);
            }
            else
            {
                // A failed placement waits another fixed 300 ticks.
                respawn.TicksLeft = 300;
            }
        }
    }

    /// <summary>
    /// EnteredSiteId is recorded for every kind before dispatch. Any kind other than Cache or
    /// Shrine is handled as trading.
    /// </summary>
    internal void Enter(
        PlayerAvatar player, Site site, List<WorldEvent> events)
    {
        player.EnteredSiteId = site.Id;
        switch (site.Kind)
        {
            case SiteKind.Cache:
                OpenCache(site, events);
                break;
            case SiteKind.Shrine:
                Bless(player, site, events);
                break;
            default:
                Trade(player, site, events);
                break;
        }
    }

    private void OpenCache(Site site, List<WorldEvent> events)
    {
        // Example: Gold 10, GoldPerTier 5 at tier 2 gives 20. Every finder receives the full 20;
        // it is not split.
        var gold = site.Definition.Gold + (site.Definition.GoldPerTier * _world.TierAt(site.Position));
        var offer = new OfferSize(site.Definition.CardChoices, site.Definition.CardPicks,
            site.Definition.CardRarity);
        var loot = new DungeonLoot(gold, site.Colors, offer, _world.Regions.At(site.Position));
        // Shared with those standing near it.
        var finders = _world.Players.Where(player =>
            player.Activity == AvatarActivity.Exploring && player.DungeonId == null &&
            player.Position.DistanceTo(site.Position) <= _world.Rules.InviteRadius).ToList();

        foreach (var player in finders)
        {
            player.Character.Gold += gold;
            events.Add(new WorldEvent(WorldEventKind.SpoilsEarned, player.Key) { Loot = loot });
        }

        // A cache is single-use. Closing it removes it and queues its respawn.
        Close(site);
    }

    private void Bless(PlayerAvatar player, Site site, List<WorldEvent> events)
    {
        // HashSet.Add returns false on a repeat visit, so each player is blessed at most once by
        // this site.
        if (!site.VisitedBy.Add(player.Key))
        {
            events.Add(new WorldEvent(WorldEventKind.AlreadyBlessed, player.Key) { Site = site });
            return;
        }

        // The larger blessing is kept. Holding 3 at a shrine giving 5 leaves 5, and holding 7
        // stays 7.
        State.Blessings[player.Key] = Math.Max(BlessingOf(player.Key), site.Definition.Life);
        events.Add(new WorldEvent(WorldEventKind.Blessed, player.Key) { Site = site });
    }

    private static void Trade(PlayerAvatar player, Site site, List<WorldEvent> events)
    {
        // These fields are what IsOccupied checks to keep the site from expiring under the player.
        player.Activity = AvatarActivity.InTown;
        player.SiteId = site.Id;
        player.Intent = Direction.None;
        events.Add(new WorldEvent(WorldEventKind.TownEntered, player.Key));
    }

    private bool IsOccupied(Site site) => _world.Players.Any(player =>
        player.SiteId == site.Id && player.Activity == AvatarActivity.InTown);

    private void Close(Site site)
    {
        // The site leaves both the list and the cell index, and its VisitedBy set goes with it, so
        // a respawned shrine blesses everyone again.
        State.Sites.Remove(site);
        _byCell.Remove(MapGrid.CellOf(site.Position));
        State.Respawns.Add(new SiteRespawn
        {
            Definition = site.Definition,
            TicksLeft = SiteRules.TicksFor(site.Definition.RespawnMinutes),
        });
    }

    private void Track(Site site)
    {
        // Entity ids are not saved, so every tracking, including after a load, draws a new one.
        site.EntityId = _world.NewEntityId();
        _byCell[MapGrid.CellOf(site.Position)] = site;
    }

    private bool Open(SiteDefinition definition, bool avoidsPlayers)
    {
        var isMerchant = definition.Kind == SiteKind.Merchant;
        if ((isMerchant ? MerchantTile(definition, avoidsPlayers)
                        : FindTile(definition, avoidsPlayers)) is not { } position)
        {
            return false;
        }

        // Colors of 0 means every colour except colorless.
        var colors = definition.Colors == 0
            ? ManaColorExtensions.All.Where(color => color != ManaColor.Colorless).ToList()
            : definition.Colors.Each().ToList();
        var sitesTerrain = WorldGenerator.ColorOf(_world.Map[position]);
        // Merchants take a random allowed colour. Other sites use their terrain's colour, unless
        // the definition restricts colours and excludes it. With only Red allowed on Green
        // terrain, the site becomes Red.
        var site = new Site
        {
            Id = State.NextId++,
            Definition = definition,
            Position = position,
            Color = isMerchant
                ? colors[_random.NextInt(colors.Count)]
                : definition.Colors != 0 &&
                  !colors.Contains(sitesTerrain)
                    ? colors[0]
                    : sitesTerrain,
            Seed = _random.NextUInt64(),
            TicksLeft = SiteRules.TicksFor(definition.LifetimeMinutes),
        };
        State.Sites.Add(site);
        Track(site);
        return true;
    }

    /// <remarks>
    /// Progressive relaxation: within its set's region if it has one, else
    /// anywhere, at spacings halving from 24 down to adjacent.
    /// </remarks>
    private GridPosition? FindTile(SiteDefinition definition, bool avoidsPlayers)
    {
        var map = _world.Map;
        // A site whose set no region holds does not appear.
        var region = definition.Set is { } set ? _world.Regions.Holding(set) : null;
        if (definition.Set is not null && region is null)
        {
            return null;
        }

        var terrains = definition.Terrains.Count > 0
            ? definition.Terrains
            : ColorTerrains;
        // Spacing runs 24, 12, 6, 3, 1, and 1/2 = 0 ends the loop, giving at most five rounds of
        // 400 draws.
        for (var spacing = 24; spacing >= 1; spacing /= 2)
        {
            for (var attempt = 0; attempt < 400; attempt++)
            {
                var cell = region is null
                    ? new GridPosition(_random.NextInt(map.CellWidth), _random.NextInt(map.CellHeight))
                    : region.RandomCell(_random);
                // Distances below are measured from the cell's first tile, not its centre.
                var position = MapGrid.FirstTile(cell);
                if (!terrains.Contains(map.CellTerrain(cell)) || !map.IsCellReachable(cell) ||
                    !_world.IsFreeCell(cell))
                {
                    continue;
                }

                // Candidates must be at least 16 from the start, 8 from towns and 4 from
                // entrances, and at least the current spacing from existing sites.
                if (map.StartPosition.DistanceTo(position) < 16 ||
                    map.Towns.Any(town => town.Position.DistanceTo(position) < 8) ||
                    !IsClearOfEntrances(position) ||
                    Sites.Any(site => site.Position.DistanceTo(position) < spacing))
                {
                    continue;
                }

                // Only respawns ask to avoid players, so initial seeding may place sites in view.
                if (!avoidsPlayers || IsOutOfSight(position))
                {
                    return position;
                }
            }
        }

        return null;
    }

    private GridPosition? MerchantTile(SiteDefinition definition, bool avoidsPlayers)
    {
        var region = definition.Set is { } set ? _world.Regions.Holding(set) : null;
        if (definition.Set is not null && region is null)
        {
            return null;
        }

        // A town qualifies only if every existing merchant is more than 8 away from it and, for a
        // set-bound definition, the town lies in that set's region.
        var merchants = Sites.Where(site => site.Kind == SiteKind.Merchant).ToList();
        var towns = _world.Map.Towns.Where(town =>
            merchants.All(merchant => merchant.Position.DistanceTo(town.Position) > 8) &&
            (region is null || region.Contains(town.Position))).ToList();
        // Shuffling makes the first town with a usable free cell a random pick.
        _random.Shuffle(towns);
        foreach (var town in towns)
        {
            if (_world.FreeCellNear(town.Position, definition.Terrains) is { } position &&
                (!avoidsPlayers || IsOutOfSight(position)))
            {
                return position;
            }
        }

        return null;
    }

    private bool IsClearOfEntrances(GridPosition position)
    {
        var map = _world.Map;
        return map.Castles.All(castle => castle.Position.DistanceTo(position) >= 4) &&
               map.GatePosition.DistanceTo(position) >= 4 &&
               _world.Dungeons.Dungeons.All(dungeon =>
                   dungeon.Entrance.DistanceTo(position) >= 4);
    }

    /// <summary>
    /// Strictly beyond ViewRadius of every player's overworld position. This is true when there are
    /// no players.
    /// </summary>
    private bool IsOutOfSight(GridPosition position) => _world.Players.All(player =>
        player.OverworldPosition.DistanceTo(position) > _world.Rules.ViewRadius);
}

/// <summary>
/// The persistent part of site handling, saved through SiteStateData.
/// </summary>
public sealed class SiteState
{
    public bool IsSeeded { get; set; }

    /// <summary>
    /// Site ids start at 1 and are never reused while this counter only grows.
    /// </summary>
    public int NextId { get; set; } = 1;

    public List<Site> Sites { get; } = [];

    public List<SiteRespawn> Respawns { get; } = [];

    /// <summary>
    /// Player key to blessing life, compared ordinally.
    /// </summary>
    public Dictionary<string, int> Blessings { get; } = new(StringComparer.Ordinal);
}

/// <summary>
/// A pending respawn that is retried when TicksLeft reaches 0 or below.
/// </summary>
public sealed class SiteRespawn
{
    public required SiteDefinition Definition { get; init; }

    public int TicksLeft { get; set; }
}
