/*
 * Rate-limits requests per peer with a token bucket that holds at most 40 tokens and refills at 20
 * per second; each allowed request spends one token.
 */
namespace MtgAdventure.Networking;

public sealed class RequestThrottle
{
    private const double Burst = 40d;
    private const double RefillPerSecond = 20d;

    private readonly Dictionary<int, (double Tokens, long UpdatedAtMilliseconds)> _byPeer = [];

    public bool TryRequest(int peer, long nowMilliseconds)
    {
        // An unknown or forgotten peer starts with a full bucket.
        var (tokens, updatedAt) = _byPeer.GetValueOrDefault(peer, (Burst, nowMilliseconds));
        // A peer at 0 tokens that waits 150 ms regains 3; a clock that runs backwards adds
        // nothing.
        tokens = Math.Min(Burst, tokens + Math.Max(0L, nowMilliseconds - updatedAt) / 1000d * RefillPerSecond);
        var allowed = tokens >= 1d;
        _byPeer[peer] = (allowed ? tokens - 1d : tokens, nowMilliseconds);

        return allowed;
    }

    public void Forget(int peer)
        => _byPeer.Remove(peer);
}
