/*
 * Describes campaign JSON as a list of wizards, each pairing a color with monster data, plus one
 * separate Arzakon monster, read by a source-generated context that skips comments and accepts
 * trailing commas.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Campaign;

public sealed class CampaignData
{
    /// <summary>
    /// Starts as an empty list, so JSON without a wizards key yields no wizards rather than null.
    /// </summary>
    [JsonPropertyName("wizards")]
    public List<WizardData> Wizards { get; set; } = new();

    [JsonPropertyName("arzakon")]
    public Content.MonsterData Arzakon { get; set; } = new();
}

public sealed class WizardData
{
    [JsonPropertyName("color")]
    public string Color { get; set; } = "";

    [JsonPropertyName("wizard")]
    public Content.MonsterData Wizard { get; set; } = new();
}

[JsonSourceGenerationOptions(
    ReadCommentHandling = JsonCommentHandling.Skip,
    AllowTrailingCommas = true)]
[JsonSerializable(typeof(CampaignData))]
internal sealed partial class CampaignJsonContext : JsonSerializerContext;
