using System.Text.Json.Serialization;
using MtgAdventure.Core.Ai;

namespace MtgAdventure.Core.Rules.Views;

/// <summary>JSON serialization context, source-generated for AOT compatibility.</summary>
[JsonSourceGenerationOptions(
    UseStringEnumConverter = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault)]
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
