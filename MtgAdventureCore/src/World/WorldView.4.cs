using MtgAdventure.Core.Quests;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.World;

/// <summary>
/// Avatar's current world activity.
/// <para/>
/// <see cref="Normal"/> is the default.
/// </summary>
public enum AvatarActivity { Normal, InWay, OnQuest, InSmithy }

/// <summary>
/// Grid cell in the view window.
/// <para/>
/// <see cref="Character"/> is the map token for this cell.
/// </summary>
public readonly record struct GridPosition(int X, int Y, string? Character);

/// <summary>
/// A dungeon entrance known to the viewer, in view coordinates.
/// </summary>
public readonly record struct DungeonEntranceView(int X, int Y, string SetCode, string SetName);

/// <summary>
/// A regional-world entry in the viewer's current region, in view coordinates.
/// <paramref name="AvatarHere"/> flags the tile the party's avatar is standing on.
/// </summary>
public readonly record struct RegionView(int X, int Y, string SetCode, string SetName, bool AvatarHere);

/// <summary>
/// Source-generated JSON metadata for the world view: snake_case property names and
/// enums written as strings.
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(WorldView))]
internal sealed partial class WorldJsonContext : JsonSerializerContext;

/// <summary>
/// Wire contract for the world view: a complete snapshot of the viewer's world window,
/// built by the engine so every client renders the same picture.
/// </summary>
public readonly record struct WorldView(
    int ViewerId,
    AvatarActivity Activity,
    string TownName,
    int Gold,
    int HasteTicks,
    int ShroudTicks,
    int GraceTicks,
    int Blessing,
    IReadOnlyList<EntityView> Entities,
    IReadOnlyList<GridPosition> Reveals,
    IReadOnlyList<PartyMarkerView> Party,
    CampaignView? Campaign,
    IReadOnlyList<QuestMarkerView> QuestMarkers,
    DungeonView? Dungeon,
    IReadOnlyList<DungeonEntranceView>? Dungeons,
    // The viewer's own regional entries and whether the party's avatar is on one.
    IReadOnlyList<RegionView>? Regions,
    // Every region entry the party has visited, by set code.
    IReadOnlyList<string>? KnownRegions) { }
