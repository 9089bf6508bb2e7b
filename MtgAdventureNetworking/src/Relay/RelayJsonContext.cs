using System.Text.Json.Serialization;

namespace MtgAdventure.Networking.Relay;

[JsonSourceGenerationOptions(DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
[JsonSerializable(typeof(RelayMessage))]
internal sealed partial class RelayJsonContext : JsonSerializerContext;
