using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Content;

[JsonSerializable(typeof(List<EraDefinitionData>))]
internal sealed partial class EraDefinitionJsonContext : JsonSerializerContext;
