using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(WorldView))]
[JsonSerializable(typeof(AvatarView))]
[JsonSerializable(typeof(ManaColor))]
[JsonSerializable(typeof(ManaColor?))]
[JsonSerializable(typeof(ManaColors))]
internal sealed partial class WorldJsonContext : JsonSerializerContext;
