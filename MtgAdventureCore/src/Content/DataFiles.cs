/*
 * Plain data classes that System.Text.Json fills from the content files, mapping each snake_case
 * JSON property onto a C# property through JsonPropertyName. Cards, card halves, token art
 * lookups, decks and deck swaps are each shaped here. Every string and list property starts as
 * empty, so a property missing from the JSON reads as empty rather than null; only Power,
 * Toughness and Flipped can be null.
 */
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Content;

internal sealed class CardData
{
    [JsonPropertyName("id")]
    public string Id { get; set; } = string.Empty;

    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("mana_cost")]
    public string ManaCost { get; set; } = string.Empty;

    [JsonPropertyName("types")]
    public List<string> Types { get; set; } = [];

    [JsonPropertyName("subtypes")]
    public List<string> Subtypes { get; set; } = [];

    [JsonPropertyName("supertypes")]
    public List<string> Supertypes { get; set; } = [];

    [JsonPropertyName("colors")]
    public List<string> Colors { get; set; } = [];

    [JsonPropertyName("keywords")]
    public List<string> Keywords { get; set; } = [];

    [JsonPropertyName("oracle_text")]
    public string OracleText { get; set; } = string.Empty;

    [JsonPropertyName("oracle_id")]
    public string OracleId { get; set; } = string.Empty;

    /// <summary>
    /// Power and Toughness stay as nullable strings, so a card without them comes out as null and
    /// any value is kept as text, not read as a number.
    /// </summary>
    [JsonPropertyName("power")]
    public string? Power { get; set; }

    [JsonPropertyName("toughness")]
    public string? Toughness { get; set; }

    /// <summary>
    /// A card without this property reads as false.
    /// </summary>
    [JsonPropertyName("requires_script")]
    public bool RequiresScript { get; set; }

    /// <summary>
    /// A card without halves keeps the empty list.
    /// </summary>
    [JsonPropertyName("halves")]
    public List<CardHalfData> Halves { get; set; } = [];

    [JsonPropertyName("flipped")]
    public CardFlipData? Flipped { get; set; }
}

internal sealed class CardHalfData
{
    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("mana_cost")]
    public string ManaCost { get; set; } = string.Empty;

    [JsonPropertyName("colors")]
    public List<string> Colors { get; set; } = [];

    [JsonPropertyName("oracle_text")]
    public string OracleText { get; set; } = string.Empty;
}

/// <summary>
/// Three separate lookups, keyed by token, by name and by subtype, each mapping a key to a
/// TokenPrintingData; a missing map comes out as an empty dictionary.
/// </summary>
internal sealed class TokenArtData
{
    [JsonPropertyName("by_token")]
    public Dictionary<string, TokenPrintingData> ByToken { get; set; } = new();

    [JsonPropertyName("by_name")]
    public Dictionary<string, TokenPrintingData> ByName { get; set; } = new();

    [JsonPropertyName("by_subtype")]
    public Dictionary<string, TokenPrintingData> BySubtype { get; set; } = new();
}

internal sealed class DeckData
{
    [JsonPropertyName("id")]
    public string Id { get; set; } = string.Empty;

    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("cards")]
    public List<DeckEntryData> Cards { get; set; } = [];

    [JsonPropertyName("sideboard")]
    public List<DeckEntryData> Sideboard { get; set; } = [];

    [JsonPropertyName("swaps")]
    public List<DeckSwapData> Swaps { get; set; } = [];

    [JsonPropertyName("commander")]
    public string Commander { get; set; } = string.Empty;

    [JsonPropertyName("commander_cards")]
    public List<string> CommanderCards { get; set; } = [];

    /// <summary>
    /// Reads as false unless the JSON sets it.
    /// </summary>
    [JsonPropertyName("commander_outside_identity")]
    public bool CommanderOutsideIdentity { get; set; }
}

/// <summary>
/// Pairs an Against string with the deck entries listed under out and under in, each defaulting to
/// an empty list.
/// </summary>
internal sealed class DeckSwapData
{
    [JsonPropertyName("against")]
    public string Against { get; set; } = string.Empty;

    [JsonPropertyName("out")]
    public List<DeckEntryData> Out { get; set; } = [];

    [JsonPropertyName("in")]
    public List<DeckEntryData> In { get; set; } = [];
}
