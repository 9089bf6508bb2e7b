using MtgAdventure.Core.Dungeons;
using MtgAdventure.Core.Regions;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

/// <summary>How far players are asked along to a find and how far they see.</summary>
public sealed record WorldRules(int InviteRadius = 6, int ViewRadius = 12);

/// <summary>
/// A running world: its map, regions, dungeons and players, and the entity ids of what stands on
/// the map. The world's tick, movement and monster behaviour are not part of this project.
/// </summary>
public sealed class WorldSimulation(WorldMap map, RegionMap regions, DungeonState dungeons, WorldRules rules)
{
    private int _lastEntityId;

    public WorldMap Map => map;
    public RegionMap Regions => regions;
    public DungeonState Dungeons => dungeons;
    public WorldRules Rules => rules;
    public List<PlayerAvatar> Players { get; } = [];

    public int NewEntityId() => ++_lastEntityId;

    /// <summary>1 near the start up to 3 at the farthest reachable distance.</summary>
    public int TierAt(GridPosition tile) =>
        1 + Math.Min(2, 3 * map.StartPosition.DistanceTo(tile) / Math.Max(1, map.FarthestReachableDistance + 1));

    /// <summary>A reachable, passable cell with no town, castle, gate, dungeon entrance or player on it.</summary>
    public bool IsFreeCell(GridPosition cell)
    {
        var tile = MapGrid.FirstTile(cell);
        return map.IsCellReachable(cell) && map.IsPassable(tile) && map.TownAt(tile) is null && map.CastleAt(tile) is null
            && !map.IsGate(tile) && dungeons.Dungeons.All(dungeon => !MapGrid.SameCell(dungeon.Entrance, tile))
            && Players.All(player => !MapGrid.SameCell(player.OverworldPosition, tile));
    }

    /// <summary>How far, in tiles, a cell's first tile may be from a tile to be near it.</summary>
    private const int NearDistance = 8;

    /// <summary>The first tile of the free cell nearest the tile, within <see cref="NearDistance"/>, whose terrain is
    /// one of <paramref name="terrains"/> (any terrain when none is given), or null when there is none.</summary>
    public GridPosition? FreeCellNear(GridPosition tile, IReadOnlyList<Terrain> terrains)
    {
        var origin = MapGrid.CellOf(tile);
        return map.AllCells()
            .Where(cell => (terrains.Count == 0 || terrains.Contains(map.CellTerrain(cell))) && IsFreeCell(cell)
                && MapGrid.FirstTile(cell).DistanceTo(tile) <= NearDistance)
            .OrderBy(origin.DistanceTo)
            .Select(cell => (GridPosition?)MapGrid.FirstTile(cell))
            .FirstOrDefault();
    }
}

public static class WorldGenerator
{
    /// <summary>The mana color a terrain stands for; water and peaks are colorless.</summary>
    public static ManaColor ColorOf(Terrain terrain) => terrain switch
    {
        Terrain.Plains => ManaColor.White,
        Terrain.Shore => ManaColor.Blue,
        Terrain.Swamp => ManaColor.Black,
        Terrain.Mountains => ManaColor.Red,
        Terrain.Forest => ManaColor.Green,
        _ => ManaColor.Colorless,
    };
}

public static class TerrainRules
{
    /// <summary>Every terrain but water and peaks can be walked on.</summary>
    public static bool IsPassable(Terrain terrain) => terrain is not (Terrain.Water or Terrain.Peaks);
}

/// <summary>A wizard's castle.</summary>
public sealed record Castle(int Id, ManaColor Color, GridPosition Position);

public static class AvatarSprites
{
    /// <summary>The body sprite in clothes of a color: "character/Frank" in red is "character/Frank_red".</summary>
    public static string Dressed(string sprite, ManaColor? clothing) =>
        clothing is { } color ? sprite + "_" + color.ToString().ToLowerInvariant() : sprite;
}

/// <summary>An encounter as its members see it: who is in it, their decks, and its phase.</summary>
public sealed record EncounterView(
    int MonsterId,
    EncounterPhase Phase,
    Direction Facing,
    IReadOnlyList<EncounterMemberView> Members,
    IReadOnlyList<EncounterDeckView> Decks);
