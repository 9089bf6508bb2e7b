namespace MtgAdventure.Core.Sites;

/// <summary>
/// World-generation constants for sites. Kept small and named so the placement and encounter
/// logic can be tuned without hunting for magic numbers.
/// </summary>
public static class SiteRules
{
    /// <summary>Minimum distance, in tiles, between any two sites.</summary>
    public const int Spacing = 24;

    /// <summary>A site must be at least this far from every town centre.</summary>
    public const int DistanceFromTowns = 8;

    /// <summary>A site must be at least this far from the player's start.</summary>
    public const int DistanceFromStart = 16;

    /// <summary>
    /// Maximum distance, in tiles, from a world entrance to an anchored site.
    /// </summary>
    public const int DistanceFromEntrances = 4;

    /// <summary>Candidate positions tried before a site is dropped.</summary>
    public const int PlacementAttempts = 400;

    /// <summary>
    /// Ticks (1/10 second) before a site may respawn.
    /// </summary>
    public const int RetryTicks = 300;

    /// <summary>
    /// Converts minutes to tenth-second ticks at 600 per minute, so 5 minutes gives 3000 and
    /// RetryTicks equals half a minute. Inputs above 3,579,139 minutes overflow int, and negative
    /// minutes give negative ticks.
    /// </summary>
    public static int TicksFor(int minutes) => minutes * 60 * 10;
}
