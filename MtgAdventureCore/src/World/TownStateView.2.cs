using System.Collections.Generic;
using MtgAdventure.Core.Regions;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

/// <summary>
/// One town's persisted header: the three worldJson layers in one record, Rust serde shapes, mana maps
/// in <see cref="ManaColors"/> order, the region biome the header's <em>last</em> value (switches as a
/// step flip must hit the hash; the files' <c>region.theme</c> rewrite<c>town.theme</c> write, so
/// the footprint's <c>Town.Biome</c> does not qualify) across the worldHash fold (ADR-0006). Each one's <see cref="Resource"/>
/// is the natural returned3-file triad serialised as a save writes it (the store's <c>Entry</c> carries
/// exactly one <see cref="Region"/> layer, shared by its towns). A fresh view (the land seeder's year-one
/// rows minted when no ride has been recorded) has no layers; the server picks its wire form.
/// </summary>
public sealed record TownStateView
{
    /// <summary>Past genesis, in JSON terms.</summary>
    public const int FormatVersion = 16;

    /// <summary>The Town layer's <c>format_version</c>, the <see cref="FormatVersion"/> past genesis.</summary>
    public int Format { get; init; } = FormatVersion;

    /// <summary>The town's name (<c>header.town_name</c>, first deck's basename).</summary>
    public required string TownName { get; init; }

    /// <summary>One island's hour on the overworld (<c>header.terrain</c>), the builder's band.</summary>
    public Terrain Terrain { get; init; }

    /// <summary>The Region layer's <c>format_version</c> ( <see cref="FormatVersion"/> past genesis ).</summary>
    public int RegionFormat { get; init; } = FormatVersion;

    /// <summary>The island's name (<c>terrain_name(terrain)</c>, the blueprint's theme title).</summary>
    public required string RegionName { get; init; }

    /// <summary>Raid or master, the <see cref="IslandSelection"/> classification.</summary>
    public required IslandKind Kind { get; init; }

    /// <summary>
    /// The biome (<c>header.theme</c> until theme retired <c>region.theme</c>): role in the world
    /// (the place, the build, the gate, the raid's duty). Included in the Rust worldHash fold (src/world.rs
    /// FoldWords(footprint.Town.Biome): what the page's builders read, so a step flip must hit; the
    /// asymmetry Rust's world.rs documents).
    /// </summary>
    public Biome Biome { get; init; }

    /// <summary>The Progress layer's <c>format_version</c> (<see cref="FormatVersion"/> past genesis).</summary>
    public int ProgressFormat { get; init; } = FormatVersion;

    /// <summary>The wizard's reached level (<c>progress.level</c>).</summary>
    public int Level { get; init; } = 1;

    /// <summary>Hit points now (<c>progress.hit_points</c>).</summary>
    public int HitPoints { get; init; } = 5;

    /// <summary>Hit points at start; past 20 only on town gear (<c>progress.hit_points_max</c>).</summary>
    public int HitPointsMax { get; init; } = 5;

    /// <summary>The wizard's status (<c>progress.status</c>; 0 Alive, 1 PendingRevive, 2 Dead).</summary>
    public int Status { get; init; }

    /// <summary>The terminal outcome (<c>progress.outcome</c>, the same three-state tag; 0 Unresolved).</summary>
    public int Outcome { get; init; }

    /// <summary>The encounter just resolved (<c>progress.headline</c>; empty until the first decide).</summary>
    public string Headline { get; init; } = "";

    /// <summary>The Resource layer: the wizard's deck basenames (<c>DayRecord.decks</c>).</summary>
    public IReadOnlyList<string> Decks { get; init; } = [];

    /// <summary>The Resource layer's identity colors (the wire string, the <c>WUBRG</c> mnemonic).</summary>
    public ManaColors IdentityColors { get; init; }

    /// <summary>The Resource layer's land tallies (always all five keys on the wire).</summary>
    public IReadOnlyDictionary<ManaColor, int> LandCounts { get; init; } = ManaColors.Empty.ToCounts();

    /// <summary>The Trail layer's destination (<c>DayRecord.next_town</c>, the next layout's filename).</summary>
    public string? NextIsland { get; init; }

    /// <summary>How this hour was won (serialised as-is: the case pinned by Tests/HistoryTests).</summary>
    public string? Victory { get; init; }

    /// <summary>The wall clock the arrival stamped (serialised as-is, never converted).</summary>
    public string? Arrived { get; init; }

    /// <summary>Within-day pace cut (<c>DayRecord.day_elapsed_seconds</c>, ADR-0018): elapsed play seconds of this wizard's redeem route to stamp this step (the prefix kernel, ADR-0019, its average over the shuffles).</summary>
    public long EffortSeconds { get; init; }
}
