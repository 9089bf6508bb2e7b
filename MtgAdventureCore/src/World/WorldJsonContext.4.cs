using System.Text.Json.Serialization;

namespace MtgAdventure.Core.World;

/// <summary>
/// Source-generated JSON context for the world-API payloads.
/// The naming and string-enum conventions are declared here.
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(WorldView))]
[JsonSerializable(typeof(IReadOnlyList<WizardView>))]
[JsonSerializable(typeof(IReadOnlyList<TownStateView>))]
[JsonSerializable(typeof(IReadOnlyList<MtgAdventure.Core.Quests.QuestMarkerView>))]
[JsonSerializable(typeof(IReadOnlyList<MtgAdventure.Core.Regions.RegionBiome>))]
[JsonSerializable(typeof(IReadOnlyList<StandingView>))]
[JsonSerializable(typeof(IReadOnlyList<DungeonEntranceView>))]
[JsonSerializable(typeof(IReadOnlyList<EntityView>))]
[JsonSerializable(typeof(IReadOnlyList<GridPosition>))]
[JsonSerializable(typeof(IReadOnlyList<PartyMarkerView>))]
[JsonSerializable(typeof(IReadOnlyList<RegionView>))]
internal sealed partial class WorldJsonContext : JsonSerializerContext;
