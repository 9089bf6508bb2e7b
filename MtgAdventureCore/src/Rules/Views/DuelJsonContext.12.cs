using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Rules.Views;

/// JSON source-generation context for the duel server-push payload.
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
    UseStringEnumConverter = true)]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
