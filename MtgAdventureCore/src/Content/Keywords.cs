namespace MtgAdventure.Core.Content;

/// <summary>
/// Keyword words as scripts and cards write them: lowercase, with underscores for spaces
/// ("first_strike", "protection_from_red", "bushido_1").
/// </summary>
public static class Keywords
{
    private const string ProtectionPrefix = "protection_from_";

    /// <summary>The landwalk keywords.</summary>
    public static readonly IReadOnlySet<string> Landwalks = new HashSet<string>(StringComparer.Ordinal)
    {
        "plainswalk", "islandwalk", "swampwalk", "mountainwalk", "forestwalk",
        "snow_plainswalk", "snow_islandwalk", "snow_swampwalk", "snow_mountainwalk", "snow_forestwalk",
        "legendary_landwalk", "nonbasic_landwalk",
    };

    /// <summary>"First Strike" and " first strike " both become "first_strike".</summary>
    public static string Normalize(string keyword) =>
        string.Join('_', keyword.Trim().ToLowerInvariant().Split([' ', '_'], StringSplitOptions.RemoveEmptyEntries));

    /// <summary>
    /// The keyword the reminder text belongs to: every landwalk is "landwalk", every protection is
    /// "protection", and a number after the keyword is dropped ("bushido_1" is "bushido").
    /// </summary>
    public static string Family(string keyword)
    {
        var normalized = Normalize(keyword);
        if (Landwalks.Contains(normalized))
            return "landwalk";
        if (normalized.StartsWith(ProtectionPrefix, StringComparison.Ordinal))
            return "protection";
        var last = normalized.LastIndexOf('_');
        return last > 0 && int.TryParse(normalized[(last + 1)..], out _) ? normalized[..last] : normalized;
    }

    /// <summary>"ripple_4" reads "Ripple 4".</summary>
    public static string Display(string keyword)
    {
        var words = Normalize(keyword).Replace('_', ' ');
        return words.Length == 0 ? words : char.ToUpperInvariant(words[0]) + words[1..];
    }

    /// <summary>The N of "ripple_N", or null for any other keyword.</summary>
    public static int? RippleAmount(string keyword) =>
        Normalize(keyword) is var normalized && normalized.StartsWith("ripple_", StringComparison.Ordinal)
            && int.TryParse(normalized["ripple_".Length..], out var amount) && amount > 0
            ? amount
            : null;
}
