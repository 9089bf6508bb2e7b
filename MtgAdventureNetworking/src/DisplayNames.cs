/*
 * Turns a raw display name into one of at most 20 characters, with control characters dropped and
 * the fixed fallback used when nothing usable is left.
 */
namespace MtgAdventure.Networking;

public static class DisplayNames
{
    public const string Fallback = "Realmwalker";
    private const int DisplayNameMaximumLength = 20;

    public static string Sanitize(string displayName)
    {
        if (string.IsNullOrWhiteSpace(displayName))
            return Fallback;

        var characters = new System.Text.StringBuilder(DisplayNameMaximumLength);
        var trimmed = displayName.Trim();
        for (var index = 0; index < trimmed.Length; index++)
        {
            var character = trimmed[index];
            if (char.IsControl(character))
                continue;

            characters.Append(character);
            if (characters.Length == DisplayNameMaximumLength)
                break;
        }

        // A name made only of non-whitespace control characters passes the first check but ends up
        // empty here, so it also gets the fallback.
        return characters.Length == 0 ? Fallback : characters.ToString();
    }
}
