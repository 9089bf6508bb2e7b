namespace MtgAdventure.Core.Dungeons;

/// <summary>
/// Every dungeon a save knows, and those waiting to come back.
/// </summary>
public sealed class DungeonState
{
    /// <summary>True once there is any dungeon or respawn on record.</summary>
    public bool IsSeeded => Dungeons.Count > 0 || Respawns.Count > 0;

    /// <summary>
    /// The id to hand out next. It starts at 1 and is kept separately from Dungeons.Count.
    /// </summary>
    public int NextId { get; set; } = 1;
    public List<Dungeon> Dungeons { get; } = new();

    /// <summary>Dungeons waiting to come back.</summary>
    public List<DungeonRespawn> Respawns { get; } = new();
}

/// <summary>A dungeon to bring back once TicksLeft runs out.</summary>
public sealed class DungeonRespawn
{
    public required DungeonKind Kind { get; init; }
    public string? RegionId { get; init; }
    /// <summary>
    /// Counts down while the dungeon waits to come back.
    /// </summary>
    public int TicksLeft { get; set; }
}
