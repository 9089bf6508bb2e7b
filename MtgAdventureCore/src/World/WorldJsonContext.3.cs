using System.Text.Json.Serialization;
namespace MtgAdventure.Core.World;
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower, UseStringEnumConverter = true)]
[JsonSerializable(typeof(WorldView))] internal sealed partial class WorldJsonContext : JsonSerializerContext {}
