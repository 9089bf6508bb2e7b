namespace MtgAdventure.Core.World;

/// <summary>
/// Terrain under a tile.
/// </summary>
public enum Terrain : byte
{
    /// <summary>
    /// Backed by byte to keep per-tile storage small. Values follow declaration order, so inserting
    /// terrain shifts stored maps.
    /// </summary>
    Water,
    Plains,
    Shore,
    Swamp,
    Mountains,
    Forest,
    Peaks,
}
