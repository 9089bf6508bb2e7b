namespace MtgAdventure.Networking.Sessions;

/// <summary>
/// One login, as the host reads it off the wire.
///
/// Everything here is still unverified: this is what a peer
/// <em>asked</em> for, not what it gets. <see cref="Token"/> is
/// only a claim about a session this host may or may not have
/// handed out.
/// </summary>
public sealed record SessionRequest(
    int Peer,
    string Token,
    string DisplayName,
    int ProtocolVersion,
    string ContentHash);
