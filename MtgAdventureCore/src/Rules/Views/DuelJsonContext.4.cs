using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Rules.Views;

[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
[JsonSourceGenerationOptions(
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
    UseStringEnumConverter = true,
    PropertyNamingPolicy  = JsonKnownNamingPolicy.SnakeCaseLower)]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
