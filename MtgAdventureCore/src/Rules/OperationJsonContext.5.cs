using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules;

[JsonSourceGenerationOptions(UseStringEnumConverter = true, PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower)]
[JsonSerializable(typeof(List<Operation>))]
[JsonSerializable(typeof(Dictionary<int, OperationResult>))]
internal sealed partial class OperationJsonContext : JsonSerializerContext;
