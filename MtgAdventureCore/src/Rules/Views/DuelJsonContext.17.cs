using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Rules.Views;

/// <summary>
/// Source-generated serializer context for duel views and actions.
/// Avoids reflection: enums are written as strings, property names snake_cased,
/// and default-valued members omitted to keep payloads lean.
/// </summary>
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
