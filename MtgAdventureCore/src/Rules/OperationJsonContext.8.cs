using System.Collections.Generic;
using System.Text.Json.Serialization;

using MtgAdventure.Core.Rules;

namespace MtgAdventure.Core.Rules;

[JsonSerializable(typeof(List<Operation>))]
[JsonSerializable(typeof(Dictionary<int, OperationResult>))]
[JsonSourceGenerationOptions(
    UseStringEnumConverter = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower
)]
internal sealed partial class OperationJsonContext : JsonSerializerContext { }
