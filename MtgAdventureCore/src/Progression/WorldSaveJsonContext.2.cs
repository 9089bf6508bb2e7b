using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Progression;

/// <summary>
/// Source-gen JSON context for native AOT / trim-safe serialization.
/// </summary>
[JsonSerializable(typeof(WorldSaveData))]
[JsonSerializable(typeof(WorldSaveHeaderData))]
[JsonSourceGenerationOptions(
    WriteIndented = true,
    AllowTrailingCommas = true)]
internal sealed partial class WorldSaveJsonContext : JsonSerializerContext;
