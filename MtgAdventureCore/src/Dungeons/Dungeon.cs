using MtgAdventure.Core.Progression;
using MtgAdventure.Core.Regions;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Dungeons;

/// <summary>One dungeon on the map and how far its explorers have got.</summary>
public sealed class Dungeon
{
    public required int Id { get; init; }
    public required DungeonKind Kind { get; init; }
    public GridPosition Entrance { get; init; }
    /// <summary>The seed of its <see cref="DungeonLayout"/>.</summary>
    public ulong LayoutSeed { get; init; }
    public HashSet<int> BeatenGuards { get; init; } = [];
    public HashSet<int> OpenedChests { get; init; } = [];
    public bool IsBossBeaten { get; set; }
    public bool IsHoardOpen { get; set; }
    public bool IsDieTaken { get; set; }
    public bool IsShrineUsed { get; set; }
    public string? RegionId { get; init; }
    public string? ThemeId { get; init; }
}

/// <summary>One face of a dungeon's die: life to start a dungeon duel with, or a card to start with.</summary>
public readonly record struct DieFace(int Life, string? StartWith);

/// <summary>A die face in the dungeon rules json.</summary>
public sealed class DieFaceData
{
    public int Life { get; set; }
    public string? StartWith { get; set; }
}

/// <summary>One trap tier of a theme; a value left out keeps the default tier's.</summary>
public sealed class TrapTierData
{
    /// <summary>Life a sprung trap costs.</summary>
    public int? Damage { get; set; }
    /// <summary>How many traps the tier lays.</summary>
    public int? Traps { get; set; }
}

/// <summary>What a looted cache or hoard gives: gold and a card offer in its colors.</summary>
public sealed record DungeonLoot(int Gold, ManaColors Colors, OfferSize Offer, Region? Region);
