using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace MtgAdventure.Core.Rules;

[JsonSourceGenerationOptions(
    UseStringEnumConverter=true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower)]
[JsonSerializable(typeof(List<Operation>))]
[JsonSerializable(typeof(Dictionary<int,OperationResult>))]
internal sealed partial class OperationJsonContext : JsonSerializerContext
{
}
