namespace MtgAdventure.Networking.Sessions;

/// <summary>
/// One player the host knows about.
///
/// A session belongs to a token, not to a connection. Disconnecting
/// detaches the session and starts the hold window; reconnecting
/// inside that window picks the session up again.
/// </summary>
public sealed class Session(string token, string displayName)
{
    /// <summary>The value of <see cref="Peer"/> while offline.</summary>
    public const int Offline = -1;

    /// <summary>Stable identity across reconnects.</summary>
    public string Token { get; } = token;

    /// <summary>Name shown for the player's character.</summary>
    public string DisplayName
    {
        // Settable because every admitted login rewrites the name, resumed sessions included.
        get;
        set;
    } = displayName;

    /// <summary>
    /// Peer this session is attached to, or <see cref="Offline"/>
    /// while the host is merely holding the character.
    /// </summary>
    public int Peer { get; private set; } = Offline;

    /// <summary>
    /// When the player dropped, in the host's own clock, or
    /// <see cref="Offline"/> while they are connected.
    /// </summary>
    public long DisconnectedAtMilliseconds { get; private set; } = Offline;

    /// <summary>Is a connection behind this session?</summary>
    public bool IsOnline => this.Peer != Offline;

    /// <summary>Hand this session to a fresh connection.</summary>
    public void Attach(int peer)
    {
        this.Peer = peer;
        // Clears the drop time back to Offline, so a reconnected player starts a fresh hold window
        // on their next drop.
        this.DisconnectedAtMilliseconds = Offline;
    }

    /// <summary>
    /// Let go of the connection, starting the clock on how long
    /// the character is held.
    /// </summary>
    public void Detach(long nowMilliseconds)
    {
        this.Peer = Offline;
        // Starts the hold window: detached at 10_000 with a 300_000 hold, HasExpired turns true
        // once now reaches 310_000.
        this.DisconnectedAtMilliseconds = nowMilliseconds;
    }

    /// <summary>
    /// Is this session past the hold window at
    /// <paramref name="nowMilliseconds"/>?
    ///
    /// An online session never expires.
    /// </summary>
    public bool HasExpired(long nowMilliseconds, long holdMilliseconds) =>
        !this.IsOnline
        && this.DisconnectedAtMilliseconds >= 0
        && nowMilliseconds - this.DisconnectedAtMilliseconds >= holdMilliseconds;
}
