/*
 * Defines the object shape a starter-recipe JSON document is read into, with each property bound
 * to a snake_case key. StarterRecipeData is the root: its difficulties map and pair-part list hold
 * StarterDifficultyData and StarterPartData entries. The source-generated StarterJsonContext
 * deserializes that root, skipping comments and accepting trailing commas.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Progression;

internal sealed class StarterRecipeData
{
    /// <summary>
    /// Collections start empty, so a key absent from the JSON leaves an empty list or map rather
    /// than null.
    /// </summary>
    [JsonPropertyName("excluded_cards")]
    public List<string> ExcludedCards { get; set; } = new();
    [JsonPropertyName("difficulties")]
    public Dictionary<string, StarterDifficultyData> Difficulties { get; set; } = new();
    [JsonPropertyName("pair_parts")]
    public List<StarterPartData> PairParts { get; set; } = new();
    [JsonPropertyName("role_floors")]
    public List<List<string>> RoleFloors { get; set; } = new();
    [JsonPropertyName("creature_costs")]
    public List<string> CreatureCosts { get; set; } = new();
    [JsonPropertyName("spell_costs")]
    public List<string> SpellCosts { get; set; } = new();
    /// <summary>
    /// Nullable, so an absent key stays null and can be told apart from an explicit zero.
    /// </summary>
    [JsonPropertyName("rare_cost_limit")]
    public int? RareCostLimit { get; set; }
    [JsonPropertyName("artifact_percent")]
    public int? ArtifactPercent { get; set; }
}

internal sealed class StarterDifficultyData
{
    [JsonPropertyName("parts")]
    public List<StarterPartData> Parts { get; set; } = new();
    [JsonPropertyName("by_color")]
    public Dictionary<string, List<StarterPartData>> ByColor { get; set; } = new();
}

internal sealed class StarterPartData
{
    /// <summary>
    /// An absent key leaves an empty string; the counts then stay zero and Rare stays false.
    /// </summary>
    [JsonPropertyName("color")]
    public string Color { get; set; } = string.Empty;
    [JsonPropertyName("lands")]
    public int Lands { get; set; }
    [JsonPropertyName("spells")]
    public int Spells { get; set; }
    [JsonPropertyName("creatures")]
    public int Creatures { get; set; }
    [JsonPropertyName("rare")]
    public bool Rare { get; set; }
}

/// <summary>
/// JSON source-gen context for the embedded starter-recipe catalog.
/// </summary>
[JsonSerializable(typeof(StarterRecipeData))]
[JsonSourceGenerationOptions(ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true)]
internal sealed partial class StarterJsonContext : JsonSerializerContext
{
}
