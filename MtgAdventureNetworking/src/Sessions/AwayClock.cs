using System.Linq;

namespace MtgAdventure.Networking.Sessions;

/// <summary>
/// Tracks how long each token has been away.
/// </summary>
public sealed class AwayClock
{
    /// <summary>
    /// Ordinal keys, so tokens that differ only in letter case are clocked separately.
    /// </summary>
    private readonly Dictionary<string, double> _secondsByToken = new(
        StringComparer.Ordinal);

    /// <summary>Every token that is away.</summary>
    public IReadOnlyCollection<string> Tokens =>
        _secondsByToken.Keys;

    /// <summary>Start the clock for <paramref name="token"/>.</summary>
    public void MarkAway(string token) =>
        this._secondsByToken.TryAdd(token, 0);

    /// <summary>Stop the clock for <paramref name="token"/>.</summary>
    public void MarkBack(string token) =>
        this._secondsByToken.Remove(token);

    /// <summary>Is <paramref name="token"/> away?</summary>
    public bool IsAway(string token) =>
        this._secondsByToken.ContainsKey(token);

    /// <summary>How long <paramref name="token"/> has been away.</summary>
    public double SecondsAway(string token) =>
        this._secondsByToken.GetValueOrDefault(token);

    /// <summary>Advance every away token by <paramref name="seconds"/>.</summary>
    public void Advance(double seconds)
    {
        // The loop writes into the dictionary it walks, so it walks a copy of the keys; with no
        // token away, nothing changes.
        foreach (string token in this._secondsByToken.Keys.ToList())
            this._secondsByToken[token] += seconds;
    }
}
