/*
 * Defines grid coordinates and the mapping between movement cells and terrain tiles, plus a world
 * map that stores terrain and reachability once per cell. Every tile query on WorldMap first
 * converts the tile to its cell with MapGrid.CellOf, so all tiles of one cell give the same
 * answers. Towns and castles are indexed by cell, and a town identifier is also mapped to its
 * position in the town list. The farthest reachable distance is computed on first read and cached.
 */
namespace MtgAdventure.Core.World;

/// <summary>
/// Immutable cell coordinate inside the world grid.
/// </summary>
public readonly record struct GridPosition(int X, int Y)
{
    /// <summary>
    /// Steps the position along the specified direction.
    /// </summary>
    public GridPosition Step(Direction direction) =>
        direction switch
        {
            Direction.North => this with { Y = Y - 1 },
            Direction.South => this with { Y = Y + 1 },
            Direction.East => this with { X = X + 1 },
            Direction.West => this with { X = X - 1 },
            Direction.NorthEast => this with { X = X + 1, Y = Y - 1 },
            Direction.SouthEast => this with { X = X + 1, Y = Y + 1 },
            Direction.SouthWest => this with { X = X - 1, Y = Y + 1 },
            Direction.NorthWest => this with { X = X - 1, Y = Y - 1 },
            _ => this
        };

    /// <summary>
    /// Manhattan distance, so a diagonal counts twice: (0,0) to (3,-2) gives 5.
    /// </summary>
    public int DistanceTo(GridPosition other) =>
        Math.Abs(X - other.X) + Math.Abs(Y - other.Y);

    /// <summary>
    /// Chebyshev distance, which matches Step's eight directions because a diagonal counts as one
    /// step: (0,0) to (3,-2) gives 3.
    /// </summary>
    public int StepsTo(GridPosition other) =>
        Math.Max(Math.Abs(X - other.X), Math.Abs(Y - other.Y));
}

/// <summary>
/// Cell/tile conversions. One movement cell spans two terrain tiles on both axes.
/// </summary>
public static class MapGrid
{
    public const int TilesPerCell = 2;

    /// <summary>
    /// Uses floor division so that negative tiles fall into negative cells instead of collapsing
    /// into cell 0.
    /// </summary>
    public static GridPosition CellOf(GridPosition tile) =>
        new(FloorDivide(tile.X), FloorDivide(tile.Y));

    public static GridPosition FirstTile(GridPosition cell) =>
        new(cell.X * TilesPerCell, cell.Y * TilesPerCell);

    public static bool SameCell(GridPosition first, GridPosition second) =>
        CellOf(first) == CellOf(second);

    /// <summary>
    /// Yields the tiles row by row from the top-left. For example, cell (1,0) yields (2,0), (3,0),
    /// (2,1), (3,1).
    /// </summary>
    public static IEnumerable<GridPosition> TilesOf(GridPosition cell)
    {
        var first = FirstTile(cell);
        for (var y = 0; y < TilesPerCell; y++)
        for (var x = 0; x < TilesPerCell; x++)
            yield return new GridPosition(first.X + x, first.Y + y);
    }

    /// <summary>
    /// Integer division in C# truncates toward zero, so negatives are shifted first: -1 gives 0/2-1
    /// = -1, -2 gives -1/2-1 = -1, and -3 gives -2/2-1 = -2.
    /// </summary>
    private static int FloorDivide(int value) =>
        value < 0 ? (value + 1) / TilesPerCell - 1 : value / TilesPerCell;
}

public sealed record Town(int Id, string Name, GridPosition Position);

/// <summary>
/// A generated world with towns, castles, a start position and a gate.
/// </summary>
public sealed class WorldMap
{
    /// <summary>
    /// Row-major by cell, at index y * CellWidth + x. The _reachable array uses the same layout.
    /// </summary>
    private readonly Terrain[] _cells;
    private readonly bool[] _reachable;
    /// <summary>
    /// Maps a town Id to its index in Towns. If an Id appears twice, the later index overwrites the
    /// earlier one.
    /// </summary>
    private readonly Dictionary<int, int> _townIndexes = new();
    private readonly Dictionary<GridPosition, Town> _townsByCell;
    private readonly Dictionary<GridPosition, Castle> _castlesByCell;
    private int? _farthestReachableDistance;

    internal WorldMap(
        int cellWidth,
        int cellHeight,
        Terrain[] cells,
        bool[] reachable,
        IReadOnlyList<Town> towns,
        GridPosition startPosition,
        IReadOnlyList<Castle> castles,
        GridPosition gatePosition)
    {
        Castles = castles;
        GatePosition = gatePosition;
        CellWidth = cellWidth;
        CellHeight = cellHeight;
        _cells = cells;
        _reachable = reachable;
        Towns = towns;
        StartPosition = startPosition;
        // When several towns share a cell, only the first in list order is kept for TownAt.
        // Castles are handled the same way.
        _townsByCell = towns
            .GroupBy(town => MapGrid.CellOf(town.Position))
            .ToDictionary(group => group.Key, group => group.First());
        _castlesByCell = castles
            .GroupBy(castle => MapGrid.CellOf(castle.Position))
            .ToDictionary(group => group.Key, group => group.First());
        for (var index = 0; index < towns.Count; index++)
            _townIndexes[towns[index].Id] = index;
        // Counts cells, not tiles.
        ReachableCells = reachable.Count(isReachable => isReachable);
    }

    public int ReachableCells { get; }
    public int CellWidth { get; }
    public int CellHeight { get; }
    public int Width => CellWidth * MapGrid.TilesPerCell;
    public int Height => CellHeight * MapGrid.TilesPerCell;

    public IReadOnlyList<Town> Towns { get; }
    public GridPosition StartPosition { get; }
    public IReadOnlyList<Castle> Castles { get; }
    public GridPosition GatePosition { get; }

    /// <summary>
    /// Throws KeyNotFoundException for an unknown Id. FindTown returns null instead.
    /// </summary>
    public Town Town(int townId) => Towns[_townIndexes[townId]];

    public Town? FindTown(int? townId) =>
        townId is { } id && _townIndexes.TryGetValue(id, out var index) ? Towns[index] : null;

    /// <summary>
    /// Dense render/navigation index for a town: the town's position in <see cref="Towns"/>, or -1 when
    /// the identifier is unknown. Unlike <see cref="Town"/> this never throws, so callers can keep a
    /// per-identifier lookup table without a per-frame dictionary search.
    /// </summary>
    public int TownIndexOf(int townId) =>
        _townIndexes.GetValueOrDefault(townId, -1);

    /// <summary>
    /// Takes tile coordinates, not cell coordinates.
    /// </summary>
    public Terrain this[GridPosition tile] => CellTerrain(MapGrid.CellOf(tile));

    /// <summary>
    /// Cells outside the grid read as Water.
    /// </summary>
    public Terrain CellTerrain(GridPosition cell) =>
        ContainsCell(cell) ? _cells[cell.Y * CellWidth + cell.X] : Terrain.Water;

    public bool Contains(GridPosition tile) =>
        tile.X >= 0 && tile.Y >= 0 && tile.X < Width && tile.Y < Height;

    public bool ContainsCell(GridPosition cell) =>
        cell.X >= 0 && cell.Y >= 0 && cell.X < CellWidth && cell.Y < CellHeight;

    public bool IsPassable(GridPosition tile) => TerrainRules.IsPassable(this[tile]);

    public bool IsReachable(GridPosition tile) => IsCellReachable(MapGrid.CellOf(tile));

    /// <summary>
    /// The bounds check runs first, so cells outside the grid return false without indexing the
    /// array.
    /// </summary>
    public bool IsCellReachable(GridPosition cell) =>
        ContainsCell(cell) && _reachable[cell.Y * CellWidth + cell.X];

    public Town? TownAt(GridPosition tile) =>
        _townsByCell.GetValueOrDefault(MapGrid.CellOf(tile));

    public Castle? CastleAt(GridPosition tile) =>
        _castlesByCell.GetValueOrDefault(MapGrid.CellOf(tile));

    /// <summary>
    /// Matches by cell, so any of the gate cell's four tiles counts as the gate.
    /// </summary>
    public bool IsGate(GridPosition tile) => MapGrid.SameCell(tile, GatePosition);

    /// <summary>
    /// Takes the largest Manhattan cell distance from the start cell to any reachable cell, then
    /// converts it to tiles: a distance of 4 cells gives 8. Max throws if no cell is reachable.
    /// </summary>
    public int FarthestReachableDistance =>
        _farthestReachableDistance ??= AllCells()
            .Where(IsCellReachable)
            .Max(MapGrid.CellOf(StartPosition).DistanceTo) * MapGrid.TilesPerCell;

    /// <summary>
    /// Enumerates all cells in row-major order, whether reachable or not.
    /// </summary>
    public IEnumerable<GridPosition> AllCells()
    {
        for (var y = 0; y < CellHeight; y++)
        for (var x = 0; x < CellWidth; x++)
            yield return new GridPosition(x, y);
    }
}
