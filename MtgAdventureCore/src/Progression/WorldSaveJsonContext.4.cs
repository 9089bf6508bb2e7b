namespace MtgAdventure.Core.Progression
{
    using MtgAdventure.Core.Quests;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Optimistic multiplayer save envelope.
    /// </summary>
    [JsonSerializable(typeof(WorldSaveData))]
    [JsonSerializable(typeof(WorldSaveHeaderData))]
    [JsonSourceGenerationOptions(WriteIndented = true, AllowTrailingCommas = true)]
    internal sealed partial class WorldSaveJsonContext : JsonSerializerContext
    {
    }
}
