using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Content;

/// <summary>One set in the set data.</summary>
internal sealed class SetData
{
    [JsonPropertyName("code")]
    public string Code { get; set; } = string.Empty;

    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    /// <summary>A <see cref="SetKind"/> name, any case.</summary>
    [JsonPropertyName("kind")]
    public string Kind { get; set; } = string.Empty;

    /// <summary>The release date, yyyy-MM-dd.</summary>
    [JsonPropertyName("released")]
    public string Released { get; set; } = string.Empty;

    [JsonPropertyName("block")]
    public string? Block { get; set; }

    [JsonPropertyName("choosable")]
    public bool Choosable { get; set; }
}

/// <summary>A card and how many of it a deck holds.</summary>
internal sealed class DeckEntryData
{
    [JsonPropertyName("card")]
    public string Card { get; set; } = string.Empty;

    [JsonPropertyName("count")]
    public int Count { get; set; } = 1;
}

/// <summary>The other face of a flip card.</summary>
internal sealed class CardFlipData
{
    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("oracle_text")]
    public string OracleText { get; set; } = string.Empty;

    [JsonPropertyName("power")]
    public string? Power { get; set; }

    [JsonPropertyName("toughness")]
    public string? Toughness { get; set; }
}

/// <summary>The printing a token's art is taken from.</summary>
internal sealed class TokenPrintingData
{
    [JsonPropertyName("id")]
    public string Id { get; set; } = string.Empty;

    [JsonPropertyName("set")]
    public string Set { get; set; } = string.Empty;

    [JsonPropertyName("collector_number")]
    public string CollectorNumber { get; set; } = string.Empty;

    [JsonPropertyName("artist")]
    public string Artist { get; set; } = string.Empty;

    [JsonPropertyName("image_url")]
    public string ImageUrl { get; set; } = string.Empty;
}

/// <summary>One piece of equipment.</summary>
public sealed class EquipmentData
{
    [JsonPropertyName("id")]
    public string Id { get; set; } = string.Empty;

    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("kind")]
    public EquipmentKind Kind { get; set; }

    [JsonPropertyName("rarity")]
    public Rarity Rarity { get; set; }

    [JsonPropertyName("effects")]
    public List<string> Effects { get; set; } = [];
}

/// <summary>
/// One monster tribe: its decks by id, each deck a map of card id to that card's mana cost, so the
/// deck's colors come from its cards.
/// </summary>
public sealed class MonsterData
{
    [JsonPropertyName("id")]
    public string Id { get; set; } = string.Empty;

    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("decks")]
    public Dictionary<string, Dictionary<string, string>> Decks { get; set; } = [];
}
