using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Progression;

[JsonSourceGenerationOptions(WriteIndented = true, AllowTrailingCommas = true)]
[JsonSerializable(typeof(WorldSaveData))]
[JsonSerializable(typeof(WorldSaveHeaderData))]
internal sealed partial class WorldSaveJsonContext : JsonSerializerContext;
