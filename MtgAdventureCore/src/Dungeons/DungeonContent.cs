using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;

namespace MtgAdventure.Core.Dungeons;

/// <summary>A map theme's own house rules, die faces and, when it adds one, its dungeon.</summary>
public sealed record DungeonTheme(string Name, IReadOnlyList<string> HouseRules, IReadOnlyList<DieFace> DieFaces)
{
    /// <summary>The region this theme supplies; an entry without one is taken to name its region by its own id.</summary>
    public string? RegionId { get; set; }
    public IReadOnlyList<string> Monsters { get; set; } = [];
    /// <summary>Optional overrides for the theme's three trap tiers (shallow/mid/deep); null entries inherit.</summary>
    public TrapTierData[]? Tiers { get; set; }
    /// <summary>The dungeon this theme adds, null when it is only a die swap.</summary>
    public DungeonKind? Kind { get; set; }
    /// <summary>Extra guards along the dungeon's path.</summary>
    public int Guards { get; set; }
}

/// <summary>
/// The dungeon content: per dungeon kind, its house rule cards, and the die's faces.
/// </summary>
public sealed record DungeonContent(IReadOnlyDictionary<DungeonKind, IReadOnlyList<string>> HouseRules,
    IReadOnlyList<DieFace> DieFaces)
{
    public IReadOnlyDictionary<string, DungeonTheme> Themes { get; init; } = new Dictionary<string, DungeonTheme>();

    public static readonly DungeonContent Empty = new(new Dictionary<DungeonKind, IReadOnlyList<string>>(), []);

    /// <summary>The dungeon's house rule cards, in order; empty when it has none.</summary>
    public IReadOnlyList<string> HouseRulesOf(DungeonKind kind) =>
        HouseRules.GetValueOrDefault(kind) ?? Array.Empty<string>();

    /// <summary>
    /// A null id means no theme is selected, so this returns null instead of throwing.
    /// </summary>
    public DungeonTheme? ThemeOf(string? themeId) =>
        themeId is null ? null : Themes.GetValueOrDefault(themeId);

    /// <summary>The themes supplying a region, in id order.</summary>
    public IReadOnlyList<string> ThemesIn(string regionId) =>
        Themes.Where(entry => (entry.Value.RegionId ?? entry.Key) == regionId)
            .Select(entry => entry.Key).Order(StringComparer.Ordinal).ToList();

    /// <summary>
    /// Reads the dungeon rules json. Cards missing from the library are skipped.
    /// </summary>
    public static DungeonContent Read(string json, CardLibrary library)
    {
        DungeonContentData? data;
        try
        {
            data = System.Text.Json.JsonSerializer.Deserialize(json, DungeonContentJsonContext.Default.DungeonContentData);
        }
        catch (System.Text.Json.JsonException exception)
        {
            throw new ContentException($"invalid dungeon rules json: {exception.Message}");
        }
        // Deserialize returns null for a json body that is the literal null, which is reported
        // here as an empty file.
        if (data is null) throw new ContentException("empty dungeon rules file");

        var rules = new Dictionary<DungeonKind, IReadOnlyList<string>>();
        foreach (var (name, houseRules) in data.HouseRules)
        {
            // Kind names match case-insensitively, so keys such as "Crypt" and "crypt" both land
            // on one kind and the later entry replaces the earlier.
            if (!Enum.TryParse<DungeonKind>(name, true, out var kind))
                throw new ContentException($"dungeon rules: unknown dungeon kind '{name}'");
            rules[kind] = Playable(houseRules, library);
        }
        // Theme ids are compared ordinally, so ids differing only in case stay separate themes.
        var themes = new Dictionary<string, DungeonTheme>(StringComparer.Ordinal);
        foreach (var (id, theme) in data.Themes)
        {
            // The name is a template, so an entry without the {name} placeholder is rejected here
            // rather than producing a theme whose title can never carry the dungeon's name.
            if (!theme.Name.Contains("{name}", StringComparison.Ordinal))
                throw new ContentException($"dungeon rules: the {id} theme's name needs {{name}}");
            DungeonKind? kind = null;
            // An empty kind string counts as absent, which leaves the theme as a die swap.
            if (theme.Kind is { Length: > 0 })
            {
                if (!Enum.TryParse<DungeonKind>(theme.Kind, true, out var parsed))
                    throw new ContentException($"dungeon rules: the {id} theme has an unknown kind '{theme.Kind}'");
                kind = parsed;
            }
            // A region left out or given as "" falls back to the theme's id, and negative guard
            // counts become zero.
            themes[id] = new DungeonTheme(theme.Name, Playable(theme.HouseRules, library), Faces(theme.DieFaces, library))
                {
                    Guards = Math.Max(0, theme.Guards),
                    RegionId = theme.Region is { Length: > 0 } ? theme.Region : id,
                    Kind = kind, Monsters = theme.Monsters, Tiers = theme.Tiers,
                };
        }
        return new DungeonContent(rules, Faces(data.DieFaces, library)) { Themes = themes };
    }

    private static List<string> Playable(IEnumerable<string> cardIds, CardLibrary library) =>
        cardIds.Where(cardId => library.TryGet(cardId, out _)).ToList();

    /// <summary>
    /// A face is kept only if it still gives something after cleaning. For example, Life -3 with an
    /// unknown StartWith becomes (0, null) and is dropped, so the die can end up with fewer faces
    /// than the json lists, or none.
    /// </summary>
    private static List<DieFace> Faces(IEnumerable<DieFaceData> faces, CardLibrary library) =>
        faces.Select(face =>
        {
            // Negative life is clamped to zero, so it can never drain the player.
            var life = Math.Max(0, face.Life);
            // A start card missing from the library is cleared rather than reported, matching how
            // house rules skip unknown cards.
            var startWith = face.StartWith is not null && library.TryGet(face.StartWith, out _) ? face.StartWith : null;
            return new DieFace(life, startWith);
        }).Where(face => face.Life > 0 || face.StartWith is not null).ToList();
}

/// <summary>The dungeon rules json; missing sections are empty.</summary>
public sealed class DungeonContentData
{
    public Dictionary<string, List<string>> HouseRules { get; set; } = new();
    public List<DieFaceData> DieFaces { get; set; } = [];
    public Dictionary<string, DungeonThemeData> Themes { get; set; } = new();
}

public sealed class DungeonThemeData
{
    public string Name { get; set; } = "";
    /// <summary>The region this theme supplies its dungeon to; absent means the region named by the theme's id.</summary>
    public string? Region { get; set; }
    public List<string> HouseRules { get; set; } = [];
    public List<DieFaceData> DieFaces { get; set; } = [];
    public List<string> Monsters { get; set; } = [];
    /// <summary>More guards on the dungeon's path.</summary>
    public int Guards { get; set; }
    /// <summary>Optional per-tier trap overrides, one branch each; an absent or empty branch inherits.</summary>
    public TrapTierData[]? Tiers { get; set; }
    /// <summary>The dungeon kind this theme adds; absent means the theme is only a die swap.</summary>
    public string? Kind { get; set; }
}

[JsonSourceGenerationOptions(PropertyNameCaseInsensitive = true)]
[JsonSerializable(typeof(DungeonContentData))]
internal sealed partial class DungeonContentJsonContext : System.Text.Json.Serialization.JsonSerializerContext;
