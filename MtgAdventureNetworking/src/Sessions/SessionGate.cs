/*
 * Each login is checked in order for protocol version, content hash and a removed token, and then
 * for a peer that already has a session. If it passes, it resumes a held session, restores a saved
 * character or opens a fresh session. Tokens added by Remove stay refused for this gate's
 * lifetime; Drop only forgets the session, so that token may log in again.
 */
namespace MtgAdventure.Networking.Sessions;

/// <summary>
/// The checks that decide whether a new connection gets in at all.
/// </summary>
public sealed class SessionGate(SessionRegistry sessions, string contentHash)
{
    private readonly HashSet<string> _removedTokens = new(StringComparer.Ordinal);

    /// <summary>
    /// Admit, refuse or ignore one login.
    /// </summary>
    public SessionAdmission Admit(
        SessionRequest request,
        long nowMilliseconds,
        int playerLimit,
        Func<string, bool> isSavedCharacter)
    {
        if (request.ProtocolVersion != 29)
            return SessionAdmission.Refused("version_mismatch");
        if (request.ContentHash != contentHash)
            return SessionAdmission.Refused("content_mismatch");
        if (this._removedTokens.Contains(request.Token))
            return SessionAdmission.Refused("removed_by_host");
        if (sessions.FindByPeer(request.Peer) is not null)
            return SessionAdmission.Ignored;

        string name = DisplayNames.Sanitize(request.DisplayName);
        // Read before Resume, because Resume reattaches the session and overwrites its Peer.
        int? previousPeer = request.Token.Length <= 64
            ? sessions.FindByToken(request.Token)?.Peer
            : null;
        Session? resumed = request.Token.Length <= 64
            ? sessions.Resume(request.Token, request.Peer, nowMilliseconds)
            : null;
        int? replacedPeer = null;
        if (resumed is null)
        {
            // Offline sessions still inside their hold window count toward the limit, so a full
            // world refuses newcomers but still lets held players resume.
            if (sessions.CountHeld(nowMilliseconds) >= playerLimit)
                return SessionAdmission.Refused("world_full");
            resumed = request.Token.Length <= 64
                        && isSavedCharacter(request.Token)
                ? sessions.Restore(request.Token, request.Peer, name)
                : null;
            // Restore gives null for a malformed token or one in use online, so those fall back to
            // a fresh token.
            resumed ??= sessions.Open(request.Peer, name);
        }
        else if (previousPeer is { } previous
                 && previous != -1
                 && previous != request.Peer)
        {
            // If peer 7 resumes a session attached to peer 4, the admission reports 4 as replaced.
            replacedPeer = previous;
        }

        resumed.DisplayName = name;
        return new SessionAdmission(resumed, null, replacedPeer);
    }

    /// <summary>Forget the session carrying <paramref name="token"/>.</summary>
    public void Drop(string token)
    {
        sessions.Remove(token);
    }

    /// <summary>Forget the session and refuse <paramref name="token"/> from now on.</summary>
    public void Remove(string token)
    {
        this._removedTokens.Add(token);
        sessions.Remove(token);
    }
}
