/*
 * Describes the saved world as plain settable properties. There is a full record and a smaller
 * header that holds only the version, unlocked areas and last region. Both types are registered
 * with a source-generated System.Text.Json context that writes indented JSON and accepts trailing
 * commas on read.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Dungeons;

namespace MtgAdventure.Core.Progression;

public sealed class WorldSaveData
{
    public int Version { get; set; } = 1;
    public List<CharacterData> Characters { get; set; } = new();
    public List<MapObjectPlacement> MapObjectPlacements { get; set; } = new();
    public List<OverworldRespawnData> OverworldRespawns { get; set; } = new();
    public List<string> UnlockedAreas { get; set; } = new();
    public string LastRegionId { get; set; } = string.Empty;
    public string ActiveCharacterSection { get; set; } = OverworldSpawnIds.Overworld;
    /// <summary>
    /// Starts at -1, which is not a valid index into Characters.
    /// </summary>
    public int ActiveCharacterIndex { get; set; } = -1;
    public DungeonStateData Dungeons { get; set; } = new();
}

/// <summary>
/// Uses the same property names as WorldSaveData, so the same JSON keys map onto both types.
/// </summary>
public sealed class WorldSaveHeaderData
{
    public int Version { get; set; } = 1;
    public List<string> UnlockedAreas { get; set; } = new();
    public string LastRegionId { get; set; } = string.Empty;
}

[JsonSourceGenerationOptions(WriteIndented = true, AllowTrailingCommas = true)]
[JsonSerializable(typeof(WorldSaveData))]
[JsonSerializable(typeof(WorldSaveHeaderData))]
internal sealed partial class WorldSaveJsonContext : JsonSerializerContext
{
}
