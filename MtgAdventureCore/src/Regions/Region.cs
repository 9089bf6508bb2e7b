using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Regions;

/// <summary>A region of the world map: the cells it covers and the set whose cards it holds.</summary>
public sealed class Region(string id, string? setCode, IReadOnlyList<GridPosition> cells)
{
    public string Id => id;
    public string? SetCode => setCode;
    /// <summary>Cell coordinates (see <see cref="MapGrid"/>).</summary>
    public IReadOnlyList<GridPosition> Cells => cells;

    public GridPosition RandomCell(SeededRandom random) => cells[random.NextInt(cells.Count)];

    /// <summary>Whether the tile lies in one of the region's cells.</summary>
    public bool Contains(GridPosition tile) => cells.Contains(MapGrid.CellOf(tile));
}

/// <summary>The world's regions.</summary>
public sealed class RegionMap(IReadOnlyList<Region> regions)
{
    public IReadOnlyList<Region> Regions => regions;

    /// <summary>The region holding a set's cards, or null when none does.</summary>
    public Region? Holding(string setCode) => regions.FirstOrDefault(region => region.SetCode == setCode);

    /// <summary>The region the tile lies in, or null outside every region.</summary>
    public Region? At(GridPosition tile) => regions.FirstOrDefault(region => region.Contains(tile));
}
