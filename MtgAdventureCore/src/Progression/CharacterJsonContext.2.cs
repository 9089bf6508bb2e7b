using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Progression;

/// <summary>
/// Source-generated serializer context for native-AOT-friendly JSON round-tripping
/// of persisted character data and screen views.
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(DeckData))]
[JsonSerializable(typeof(CharacterView))]
[JsonSerializable(typeof(Dictionary<string, int>))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(List<List<string>>))]
internal sealed partial class CharacterJsonContext : JsonSerializerContext;
