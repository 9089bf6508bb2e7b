/*
 * Makes, checks and parses five-character room codes drawn from an alphabet that omits I, L, O, 0
 * and 1, and wraps codes into invite links or unwraps them. FromInvite takes a bare code or a
 * link, normalizes it, and returns an empty string unless the result is well formed.
 */
using System.Buffers;
using System.Security.Cryptography;

namespace MtgAdventure.Networking;

public static class RoomCodes
{
    public const string Alphabet = "ABCDEFGHJKMNPQRSTUVWXYZ23456789";
    public const int Length = 5;
    public const string InvitePrefix = "thewandering://join/";

    public static string Generate()
        => string.Create(Length, 0, (characters, _) =>
        {
            for (var index = 0; index < characters.Length; index++)
                characters[index] = Alphabet[RandomNumberGenerator.GetInt32(Alphabet.Length)];
        });

    public static string Normalize(string? roomCode)
        => (roomCode ?? string.Empty).Trim().ToUpperInvariant();

    public static string InviteLink(string roomCode)
        => InvitePrefix + roomCode;

    public static string FromInvite(string? text)
    {
        var token = (text ?? string.Empty).Trim();
        if (token.StartsWith(InvitePrefix, StringComparison.OrdinalIgnoreCase))
            token = token[InvitePrefix.Length..].TrimEnd('/');

        var normalized = Normalize(token);
        return IsWellFormed(normalized) ? normalized : string.Empty;
    }

    /// <summary>
    /// Expects an already normalized code, because lowercase letters are not in the alphabet.
    /// </summary>
    public static bool IsWellFormed(string roomCode)
        => roomCode.Length == Length
            && roomCode.All(character => Alphabet.Contains(character, StringComparison.Ordinal));
}
