using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace MtgAdventure.Core.Rules;

[JsonSerializable(typeof(List<Operation>))]
[JsonSerializable(typeof(Dictionary<int, OperationResult>))]
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true
)]
internal sealed partial class OperationJsonContext : JsonSerializerContext
{
}
