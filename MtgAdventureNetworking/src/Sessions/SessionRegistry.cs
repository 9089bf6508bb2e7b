using System.Linq;
using System.Security.Cryptography;

namespace MtgAdventure.Networking.Sessions;

/// <summary>
/// The host's roster of sessions.
///
/// A disconnected session is held for the hold window; after that
/// it has expired and can no longer be resumed.
/// </summary>
public sealed class SessionRegistry(long holdMilliseconds = 300_000)
{
    /// <summary>
    /// Tokens are 32 lowercase hex characters; Restore accepts only that shape.
    /// </summary>
    private const int TokenLength = 32;

    private readonly Dictionary<string, Session> _sessionsByToken = new ();
    /// <summary>
    /// Holds an entry only for online sessions; Remove and Resume rely on this.
    /// </summary>
    private readonly Dictionary<int, string> _tokensByPeer = new();

    /// <summary>Every session the host knows about.</summary>
    public IEnumerable<Session> Sessions =>
        this._sessionsByToken.Values;

    /// <summary>The session carrying <paramref name="token"/>, or null.</summary>
    public Session? FindByToken(string token) =>
        this._sessionsByToken.GetValueOrDefault(token);

    /// <summary>The session attached to <paramref name="peer"/>, or null.</summary>
    public Session? FindByPeer(int peer) =>
        this._tokensByPeer.TryGetValue(peer, out string? token)
            ? this.FindByToken(token)
            : null;

    /// <summary>Start a session with a fresh token.</summary>
    public Session Open(int peer, string displayName)
    {
        var session = new Session(
            RandomNumberGenerator.GetHexString(TokenLength, lowercase: true),
            displayName);
        session.Attach(peer);
        this._sessionsByToken[session.Token] = session;
        this._tokensByPeer[peer] = session.Token;
        return session;
    }

    /// <summary>
    /// Start a session for a saved character at the token it
    /// already had.
    ///
    /// Returns null for a malformed token, or for a token that a
    /// connected session is already using.
    /// </summary>
    public Session? Restore(string token, int peer, string displayName)
    {
        // An offline session with this token, held or expired, is replaced by the restored one.
        if (token.Length != TokenLength
            || token.Any(digit => !char.IsAsciiHexDigitLower(digit))
            || this.FindByToken(token) is { IsOnline: true })
        {
            return null;
        }

        var session = new Session(token, displayName);
        session.Attach(peer);
        this._sessionsByToken[token] = session;
        this._tokensByPeer[peer] = token;
        return session;
    }

    /// <summary>
    /// Attach an existing session to a fresh connection.
    /// Returns null when there is nothing left to resume
    /// (never seen, or timed out).
    /// </summary>
    public Session? Resume(string token, int peer, long nowMilliseconds)
    {
        var session = this.FindByToken(token);
        // An expired session stays in the roster until RemoveExpired, but can no longer be
        // resumed.
        if (session is null || session.HasExpired(nowMilliseconds, holdMilliseconds))
            return null;

        // Taking over from a live connection: the old peer must stop mapping to this token.
        if (session.IsOnline)
            this._tokensByPeer.Remove(session.Peer);

        session.Attach(peer);
        this._tokensByPeer[peer] = token;
        return session;
    }

    /// <summary>
    /// A connection went away. Detach the session, but keep
    /// the character for the hold window.
    /// </summary>
    public Session? MarkDisconnected(int peer, long nowMilliseconds)
    {
        var session = this.FindByPeer(peer);
        // Removed even when no session matched, so an unknown peer leaves nothing behind.
        this._tokensByPeer.Remove(peer);
        session?.Detach(nowMilliseconds);
        return session;
    }

    /// <summary>Remove a session entirely, online or not.</summary>
    public void Remove(string token)
    {
        // Only an online session has a peer entry to clear.
        if (this._sessionsByToken.Remove(token, out var session) && session.IsOnline)
            this._tokensByPeer.Remove(session.Peer);
    }

    /// <summary>
    /// How many sessions the host is holding right now:
    /// online plus offline-but-within-hold.
    /// </summary>
    public int CountHeld(long nowMilliseconds) =>
        this._sessionsByToken.Values.Count(session => !session.HasExpired(nowMilliseconds, holdMilliseconds));

    /// <summary>Forget every session whose hold window has closed.</summary>
    public void RemoveExpired(long nowMilliseconds)
    {
        // Tokens are collected first, then removed. Expired sessions are offline, so no peer
        // entries need clearing.
        foreach (string token in this._sessionsByToken.Values
                     .Where(session => session.HasExpired(nowMilliseconds, holdMilliseconds))
                     .Select(session => session.Token)
                     .ToList())
        {
            this._sessionsByToken.Remove(token);
        }
    }
}
