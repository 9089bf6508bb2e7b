using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Dungeons;

[JsonSerializable(typeof(DungeonContentData))]
internal sealed partial class DungeonContentJsonContext : JsonSerializerContext;
