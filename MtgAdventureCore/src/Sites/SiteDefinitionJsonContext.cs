using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Sites
{
    [JsonSerializable(typeof(SiteDefinitionData))]
    internal sealed partial class SiteDefinitionJsonContext : JsonSerializerContext;
}
