using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;

namespace MtgAdventure.Core.Rules.Views;

// Source-generated JSON for the duel DTOs: snake_case member names, enums as
// strings, and default-valued members left off the wire.
[JsonSourceGenerationOptions(
    UseStringEnumConverter = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault)]
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
