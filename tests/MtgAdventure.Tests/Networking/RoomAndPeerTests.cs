/*
 * Tests the small networking helpers: room codes and invite links, display names, packet targets,
 * and the two per-key throttles driven by explicit millisecond times.
 */
using MtgAdventure.Networking;

namespace MtgAdventure.Tests.Networking;

public class RoomAndPeerTests
{
    [Fact]
    public void RoomCodesGoToAnInviteLinkAndBack()
    {
        var code = RoomCodes.Generate();

        Assert.True(RoomCodes.IsWellFormed(code));
        Assert.Equal(code, RoomCodes.FromInvite(RoomCodes.InviteLink(code)));
        // The link is read without regard to case or surrounding spaces; trailing slashes are
        // dropped and the code comes out upper-case.
        Assert.Equal("ABC23", RoomCodes.FromInvite(" THEWANDERING://JOIN/abc23// "));
        Assert.Equal("ABC23", RoomCodes.Normalize(" abc23 "));
    }

    /// <summary>
    /// Null, a code one character short, one containing "I", and a link with no code all give the
    /// empty string.
    /// </summary>
    [Theory]
    [InlineData(null)]
    [InlineData("ABCD")]
    [InlineData("ABCDI")]
    [InlineData("thewandering://join/")]
    public void MalformedInvitesGiveTheEmptyCode(string? text)
        => Assert.Equal(string.Empty, RoomCodes.FromInvite(text));

    [Fact]
    public void DisplayNamesDropControlCharactersAndKeepTwenty()
    {
        // Control characters are removed and outer spaces trimmed; longer names are cut to 20
        // characters; nothing left gives Fallback.
        Assert.Equal("Ajani", DisplayNames.Sanitize("  Aj\u0007ani  "));
        Assert.Equal(new string('x', 20), DisplayNames.Sanitize(new string('x', 25)));
        Assert.Equal(DisplayNames.Fallback, DisplayNames.Sanitize("\u0001\u0002"));
        Assert.Equal(DisplayNames.Fallback, DisplayNames.Sanitize("   "));
    }

    [Fact]
    public void PacketTargetsResolveToConnectedPeers()
    {
        int[] peers = [1, 3, 4];

        Assert.Equal(peers, PacketTargets.Resolve(PacketTargets.Everyone, peers));
        // A negative target means every connected peer except that one; a positive one means only
        // that peer, and only if it is connected.
        Assert.Equal([1, 4], PacketTargets.Resolve(-3, peers));
        Assert.Equal([4], PacketTargets.Resolve(4, peers));
        Assert.Empty(PacketTargets.Resolve(7, peers));
        Assert.True(PacketTargets.ReachesServer(-3));
        Assert.False(PacketTargets.ReachesServer(-1));
        Assert.False(PacketTargets.ReachesServer(3));
    }

    [Fact]
    public void PingThrottleAllowsOnePingEveryTwoSeconds()
    {
        var throttle = new PingThrottle();

        Assert.True(throttle.TryPing("a", 0));
        // The wait is per key and lasts 2000 ms: "a" is refused at 1999 but allowed at 2000, while
        // "b" is unaffected.
        Assert.False(throttle.TryPing("a", 1999));
        Assert.True(throttle.TryPing("b", 1999));
        Assert.True(throttle.TryPing("a", 2000));
    }

    [Fact]
    public void RequestThrottleSpendsItsBurstThenRefills()
    {
        var throttle = new RequestThrottle();

        // 40 requests pass at time 0; by 500 ms, 10 more have been refilled.
        Assert.Equal(40, Enumerable.Range(0, 50).Count(_ => throttle.TryRequest(1, 0)));
        Assert.Equal(10, Enumerable.Range(0, 50).Count(_ => throttle.TryRequest(1, 500)));
        // A time earlier than the last request refills nothing.
        Assert.False(throttle.TryRequest(1, 100));
        throttle.Forget(1);
        // Forget drops the peer's bucket, so it starts again full.
        Assert.True(throttle.TryRequest(1, 100));
    }
}
