using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Campaign;

/// <summary>The saved campaign: how it stands, each town's status, the defeated wizards and the sieges under way.</summary>
public sealed class CampaignSaveData
{
    [JsonPropertyName("outcome")] public string Outcome { get; set; } = nameof(CampaignOutcome.Running);
    [JsonPropertyName("lost_to")] public string LostTo { get; set; } = string.Empty;
    [JsonPropertyName("gate_open")] public bool IsGateOpen { get; set; }
    [JsonPropertyName("towns")] public Dictionary<string, string> Towns { get; set; } = [];
    [JsonPropertyName("defeated")] public List<string> Defeated { get; set; } = [];
    [JsonPropertyName("sieges")] public List<SiegeSaveData> Sieges { get; set; } = [];
}

/// <summary>A town under siege by a wizard's champion.</summary>
public sealed class SiegeSaveData
{
    [JsonPropertyName("town")] public int TownId { get; set; }
    [JsonPropertyName("wizard")] public string Wizard { get; set; } = string.Empty;
    [JsonPropertyName("ticks_left")] public int TicksLeft { get; set; }
}
