namespace MtgAdventure.Networking.Sessions;

/// <summary>
/// What the host decided about one login.
///
/// A login is either admitted with a session, refused with a
/// <see cref="Refusal"/> code, or <see cref="Ignored"/>, which
/// carries neither a session nor a code.
/// </summary>
public sealed record SessionAdmission(
    Session? Session,
    string? Refusal,
    int? ReplacedPeer)
{
    /// <summary>The request was ignored: that peer already has a session.</summary>
    public static SessionAdmission Ignored { get; } = new(
        null,
        null,
        null);

    /// <summary>The player is not getting in, and here is why.</summary>
    public static SessionAdmission Refused(string code) =>
        new(
            null,
            code,
            null);
}
