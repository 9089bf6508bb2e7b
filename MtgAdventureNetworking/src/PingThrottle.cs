/*
 * Allows one ping per token every two seconds; a rejected ping leaves the stored time alone, so
 * the wait runs from the last accepted ping.
 */
namespace MtgAdventure.Networking;

public sealed class PingThrottle
{
    private const long MinimumMillisecondsBetweenPings = 2000L;

    private readonly Dictionary<string, long> _pingedAtMilliseconds = new(StringComparer.Ordinal);

    public bool TryPing(string token, long nowMilliseconds)
    {
        // A token seen for the first time always passes.
        if (_pingedAtMilliseconds.TryGetValue(token, out var pingedAt)
            && nowMilliseconds - pingedAt < MinimumMillisecondsBetweenPings)
        {
            return false;
        }

        _pingedAtMilliseconds[token] = nowMilliseconds;
        return true;
    }
}
