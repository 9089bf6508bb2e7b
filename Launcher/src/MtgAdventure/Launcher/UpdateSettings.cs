namespace MtgAdventure.Launcher;

/// <summary>Reads the optional <c>[update]</c> section of <c>game.cfg</c>.</summary>
public static class UpdateSettings
{
    /// <summary>The <c>source</c> value under <c>[update]</c>, or <c>null</c> if the file, section or key is absent
    /// or the value is empty.</summary>
    public static string? ReadSource(string path)
    {
        if (!File.Exists(path))
            return null;

        // Only lines after a header equal to [update] count; another header turns the flag off
        // again.
        var inSection = false;
        foreach (var line in File.ReadLines(path))
        {
            var trimmed = line.Trim();
            if (trimmed.StartsWith('['))
            {
                // Header match is exact and case-sensitive, so "[Update]" or "[update] ;x" is not
                // this section.
                inSection = trimmed == "[update]";
                continue;
            }

            if (inSection && trimmed.StartsWith("source=", StringComparison.Ordinal))
            {
                // Surrounding quotes are dropped, so source="" yields an empty value and therefore
                // null.
                var value = trimmed["source=".Length..].Trim().Trim('"');
                // The first source= line in the section wins; later ones are never read.
                return value.Length == 0 ? null : value;
            }
        }

        return null;
    }
}
