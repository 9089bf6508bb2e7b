namespace MtgAdventure.Core.Rules;

using System.Text.Json.Serialization;

[JsonSerializable(typeof(List<Operation>))]
[JsonSerializable(typeof(Dictionary<int, OperationResult>))]
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true)]
internal sealed partial class OperationJsonContext : JsonSerializerContext
{
}
