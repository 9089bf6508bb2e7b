/*
 * Tests how SessionGate admits logins against a SessionRegistry: version and content checks,
 * removed tokens, peers replaced on reconnect, resuming within the hold, and the player limit.
 * Admit takes the request, the current time in milliseconds, the limit, and a check saying whether
 * a token belongs to a saved character. A short AwayClock test closes the file.
 */
using MtgAdventure.Networking.Sessions;

namespace MtgAdventure.Tests.Networking;

public class SessionGateTests
{
    private const string Content = "content-1";
    /// <summary>
    /// 32 hex characters.
    /// </summary>
    private const string SavedToken = "0123456789abcdef0123456789abcdef";

    /// <summary>
    /// By default the login has no token, version 29 and the same content id as the gate.
    /// </summary>
    private static SessionRequest Login(int peer, string token = "", string name = "Nissa", int version = 29, string content = Content)
        => new(peer, token, name, version, content);

    [Fact]
    public void RefusesWrongVersionContentAndRemovedTokens()
    {
        var gate = new SessionGate(new SessionRegistry(), Content);
        var first = gate.Admit(Login(1), 0, 4, _ => false).Session!;
        // Removing a token makes later logins with it fail as removed_by_host.
        gate.Remove(first.Token);

        Assert.Equal("version_mismatch", gate.Admit(Login(2, version: 28), 0, 4, _ => false).Refusal);
        Assert.Equal("content_mismatch", gate.Admit(Login(2, content: "other"), 0, 4, _ => false).Refusal);
        Assert.Equal("removed_by_host", gate.Admit(Login(2, first.Token), 0, 4, _ => false).Refusal);
    }

    [Fact]
    public void ResumesWithinTheHoldAndReportsAReplacedPeer()
    {
        var sessions = new SessionRegistry(holdMilliseconds: 1000);
        var gate = new SessionGate(sessions, Content);
        var session = gate.Admit(Login(1, name: "Old"), 0, 1, _ => false).Session!;

        // The same peer logging in again while it already has a session is ignored.
        Assert.Same(SessionAdmission.Ignored, gate.Admit(Login(1), 0, 1, _ => false));
        // A new peer bringing the token takes over the session, renames it, and reports peer 1 as
        // replaced; peer 1 no longer maps to a session.
        var moved = gate.Admit(Login(2, session.Token, "New"), 10, 1, _ => false);
        Assert.Same(session, moved.Session);
        Assert.Equal(1, moved.ReplacedPeer);
        Assert.Equal("New", session.DisplayName);
        Assert.Null(sessions.FindByPeer(1));

        sessions.MarkDisconnected(2, 100);
        // Disconnected at 100 with a 1000 ms hold, the return at 1099 is still inside the hold;
        // nobody is replaced, since the old peer is gone.
        var resumed = gate.Admit(Login(3, session.Token), 1099, 1, _ => false);
        Assert.Same(session, resumed.Session);
        Assert.Null(resumed.ReplacedPeer);
    }

    [Fact]
    public void RestoresSavedCharactersAndRefusesAFullWorld()
    {
        var sessions = new SessionRegistry(holdMilliseconds: 1000);
        var gate = new SessionGate(sessions, Content);

        var restored = gate.Admit(Login(1, SavedToken), 0, 2, token => token == SavedToken).Session!;
        Assert.Equal(SavedToken, restored.Token);
        // A token that is not well formed gets a fresh one, even though the saved-character check
        // would accept anything.
        var fresh = gate.Admit(Login(2, "NOT-A-TOKEN"), 0, 2, _ => true).Session!;
        Assert.NotEqual("NOT-A-TOKEN", fresh.Token);

        Assert.Equal("world_full", gate.Admit(Login(3), 0, 2, _ => false).Refusal);
        sessions.MarkDisconnected(2, 0);
        // A disconnected session still holds its place until the hold ends: full at 999, free at
        // 1000.
        Assert.Equal("world_full", gate.Admit(Login(3), 999, 2, _ => false).Refusal);
        Assert.NotNull(gate.Admit(Login(3), 1000, 2, _ => false).Session);
    }

    [Fact]
    public void AwayClockCountsOnlyTokensThatAreAway()
    {
        var clock = new AwayClock();
        clock.MarkAway("a");
        clock.Advance(2.5);
        clock.MarkAway("b");
        clock.MarkAway("a");
        clock.Advance(1);
        clock.MarkBack("b");

        // Marking "a" away again keeps its time counting: 2.5 + 1 = 3.5 seconds; marking "b" back
        // removes it.
        Assert.Equal(3.5, clock.SecondsAway("a"));
        Assert.False(clock.IsAway("b"));
        Assert.Equal(["a"], clock.Tokens);
    }
}
