namespace MtgAdventure.Core.World
{
    using global::System.Text.Json.Serialization;

    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower, UseStringEnumConverter = true)]
    [JsonSerializable(typeof(EncounterView))]
    internal sealed partial class EncounterJsonContext : JsonSerializerContext
    {
    }
}
