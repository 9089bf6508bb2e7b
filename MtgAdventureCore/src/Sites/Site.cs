using System.Text.Json;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Sites;

/// <summary>A cache, shrine or merchant standing on the map.</summary>
public sealed class Site
{
    public required int Id { get; init; }
    public required SiteDefinition Definition { get; init; }
    public SiteKind Kind => Definition.Kind;
    public GridPosition Position { get; init; }
    public ManaColor Color { get; init; }
    /// <summary>The colors of what the site gives: its own color.</summary>
    public ManaColors Colors => Color.ToFlag();
    public ulong Seed { get; init; }
    public int TicksLeft { get; set; }
    /// <summary>The players who have used it, by key.</summary>
    public HashSet<string> VisitedBy { get; init; } = new(StringComparer.Ordinal);
    /// <summary>Its id among the map's entities, issued afresh each time it is placed or restored.</summary>
    public int EntityId { get; set; }
}

/// <summary>A kind of site and where, how often and with what it appears.</summary>
public sealed class SiteDefinition
{
    public required string Id { get; init; }
    public SiteKind Kind { get; init; }
    /// <summary>The set whose region it appears in, or null for anywhere.</summary>
    public string? Set { get; init; }
    public ManaColors Colors { get; init; }
    public IReadOnlyList<Terrain> Terrains { get; init; } = [];
    /// <summary>How many appear per 1000 reachable cells.</summary>
    public int Per1000Cells { get; init; }
    public int Gold { get; init; }
    public int GoldPerTier { get; init; }
    public int CardChoices { get; init; }
    public int CardPicks { get; init; }
    public Rarity? CardRarity { get; init; }
    public int Life { get; init; }
    public int LifetimeMinutes { get; init; }
    public int RespawnMinutes { get; init; }

    /// <summary>How many to place on a map with this many reachable cells; at least one.</summary>
    public int Count(int reachableCells) => Math.Max(1, reachableCells * Per1000Cells / 1000);

    /// <summary>Reads site definitions from a JSON array; unknown words are content errors.</summary>
    public static IReadOnlyList<SiteDefinition> Read(string json)
    {
        try
        {
            using var document = JsonDocument.Parse(json);
            return [.. document.RootElement.EnumerateArray().Select(element =>
                FromData(element.Deserialize(SiteDefinitionJsonContext.Default.SiteDefinitionData)
                    ?? throw new ContentException("empty site definition")))];
        }
        catch (Exception error) when (error is JsonException or InvalidOperationException)
        {
            throw new ContentException("invalid site definitions json: " + error.Message);
        }
    }

    private static SiteDefinition FromData(SiteDefinitionData data) => new()
    {
        Id = data.Id.Length > 0 ? data.Id : throw new ContentException("a site definition needs an id"),
        Kind = Word<SiteKind>(data.Kind, data.Id),
        Set = data.Set,
        Colors = data.Colors.Aggregate(ManaColors.None, (colors, color) => colors | Word<ManaColor>(color, data.Id).ToFlag()),
        Terrains = [.. data.Terrains.Select(terrain => Word<Terrain>(terrain, data.Id))],
        Per1000Cells = data.Per1000Cells,
        Gold = data.Gold,
        GoldPerTier = data.GoldPerTier,
        CardChoices = data.CardChoices,
        CardPicks = data.CardPicks,
        CardRarity = data.CardRarity is null ? null : Word<Rarity>(data.CardRarity, data.Id),
        Life = data.Life,
        LifetimeMinutes = data.LifetimeMinutes,
        RespawnMinutes = data.RespawnMinutes,
    };

    private static T Word<T>(string word, string id) where T : struct, Enum =>
        Enum.TryParse<T>(word, true, out var value) && !int.TryParse(word, out _)
            ? value
            : throw new ContentException($"site '{id}': '{word}' is not a {typeof(T).Name}");
}

/// <summary>One site definition in the site definitions json.</summary>
internal sealed class SiteDefinitionData
{
    [JsonPropertyName("id")] public string Id { get; set; } = string.Empty;
    [JsonPropertyName("kind")] public string Kind { get; set; } = string.Empty;
    [JsonPropertyName("set")] public string? Set { get; set; }
    [JsonPropertyName("colors")] public List<string> Colors { get; set; } = [];
    [JsonPropertyName("terrains")] public List<string> Terrains { get; set; } = [];
    [JsonPropertyName("per_1000_cells")] public int Per1000Cells { get; set; }
    [JsonPropertyName("gold")] public int Gold { get; set; }
    [JsonPropertyName("gold_per_tier")] public int GoldPerTier { get; set; }
    [JsonPropertyName("card_choices")] public int CardChoices { get; set; }
    [JsonPropertyName("card_picks")] public int CardPicks { get; set; }
    [JsonPropertyName("card_rarity")] public string? CardRarity { get; set; }
    [JsonPropertyName("life")] public int Life { get; set; }
    [JsonPropertyName("lifetime_minutes")] public int LifetimeMinutes { get; set; }
    [JsonPropertyName("respawn_minutes")] public int RespawnMinutes { get; set; }
}
