using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault)]
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
