/*
 * Maps a packet target to its recipients: 0 means every connected peer, a negative value means
 * every peer except its negation, and a positive value means that peer only if it is connected.
 */
namespace MtgAdventure.Networking;

public static class PacketTargets
{
    public const int Everyone = 0;
    public const int Server = 1;

    public static IEnumerable<int> Resolve(int target, IEnumerable<int> connectedPeers)
    {
        if (target == Everyone)
            return connectedPeers;
        if (target < 0)
            return connectedPeers.Where(peer => peer != -target);
        return connectedPeers.Contains(target) ? [target] : [];
    }

    /// <summary>
    /// For example, -3 reaches the server (peer 1), but -1 excludes it.
    /// </summary>
    public static bool ReachesServer(int target)
        => target is Everyone or Server || (target < 0 && target != -1);
}
