namespace MtgAdventure.Core.Rules;

/// <summary>
/// Ante summary: the cards staked and promised to other players, the names of
/// cards returned during the game, and the cards gained and given.
/// </summary>
public sealed record AnteSummary(
    IReadOnlyList<(string Staked, string ToPlayer)> Staked,
    IReadOnlyList<(string Promised, string ToPlayer)> Promised,
    IReadOnlyList<string> Returned)
{
    /// <summary>
    /// Defaults to an empty list, so a summary built without Gained or Given reads as no ante
    /// changes rather than null.
    /// </summary>
    public IReadOnlyList<(string Staked, string ToPlayer)> Gained { get; init; } = Array.Empty<(string, string)>();
    /// <summary>
    /// Uses the same tuple shape as Staked.
    /// </summary>
    public IReadOnlyList<(string Staked, string ToPlayer)> Given { get; init; } = Array.Empty<(string, string)>();
}
