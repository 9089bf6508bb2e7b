namespace MtgAdventure.Core.World;

/// <summary>
/// The direction a creature faces / an encounter's waiting creature comes from.
/// </summary>
public enum Direction
{
    /// <summary>
    /// None is the default (value 0), used when there is no facing or approach side.
    /// </summary>
    None,
    North,
    East,
    South,
    West,
    NorthEast,
    SouthEast,
    SouthWest,
    NorthWest,
}
