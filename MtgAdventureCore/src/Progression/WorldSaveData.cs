/*
 * Describes the JSON layout of a world save: a small header with version, locale and UI
 * preferences, and a body holding the region map, progression, quests, stash, dungeons and
 * respawns. A source-generated context serializes both with indented output and accepts trailing
 * commas.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Dungeons;

namespace MtgAdventure.Core.Progression;

public sealed class WorldSaveHeaderData
{
    /// <summary>
    /// Keeps 1 when the JSON omits the key.
    /// </summary>
    public int Version { get; set; } = 1;
    public string Locale { get; set; } = "en";
    public int UiScaleMode { get; set; }
    /// <summary>
    /// Serialized under the "settings" key, not the property name.
    /// </summary>
    [JsonPropertyName("settings")] public bool HasCustomReminders { get; set; }
    public bool HasCustomKeyBindings { get; set; }
}

public sealed class WorldSaveData
{
    [JsonPropertyName("region_map")]
    public RegionMapData RegionMap { get; set; } = new();

    [JsonPropertyName("player_progression")]
    public PlayerProgressionState? PlayerProgression { get; set; }

    [JsonPropertyName("overworld_quests")]
    public OverworldQuestManagerData? OverworldQuests { get; set; }

    [JsonPropertyName("stash_library")]
    public StashLibraryState StashLibrary { get; set; } = new();

    [JsonPropertyName("dungeons")]
    public List<DungeonData> Dungeons { get; set; } = [];

    [JsonPropertyName("dynamic_respawns")]
    public List<DungeonRespawnData> DynamicRespawns { get; set; } = [];
}

[JsonSourceGenerationOptions(WriteIndented = true, AllowTrailingCommas = true)]
[JsonSerializable(typeof(WorldSaveHeaderData))]
[JsonSerializable(typeof(WorldSaveData))]
internal sealed partial class WorldSaveJsonContext : JsonSerializerContext;
