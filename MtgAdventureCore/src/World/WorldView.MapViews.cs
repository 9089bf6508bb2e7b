using System.Text.Json.Serialization;
using MtgAdventure.Core.Regions;

namespace MtgAdventure.Core.World;

/// <summary>
/// A marker on the world map with its sprite and grid coordinates.
/// </summary>
public sealed record PartyMarkerView(int Id, string Name, string Sprite, int X, int Y);

/// <summary>
/// A monster on the map, keyed by its codename. When this is serialized through the world JSON
/// context, Role is written as its enum name rather than a number.
/// </summary>
public sealed record MonsterView(string Codename, MonsterRole Role);

/// <summary>
/// A region's display data. Under the snake_case policy, CenterX becomes "center_x" and SpriteKey
/// becomes "sprite_key". Description is kept as a list of lines, and Biomes are written as enum
/// names.
/// </summary>
public sealed record RegionView(
    string Name,
    string Subtitle,
    IReadOnlyList<string> Description,
    int CenterX,
    int CenterY,
    string SpriteKey,
    IReadOnlyList<RegionBiome> Biomes,
    string Palette);

/// <summary>
/// JSON source generation context for the world view. Every type reachable
/// from WorldView gets generated metadata, so System.Text.Json does not
/// reflect over member metadata. Property names are snake_case and enums
/// are written as strings.
/// </summary>
[JsonSerializable(typeof(WorldView))]
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true)]
internal sealed partial class WorldJsonContext : JsonSerializerContext
{
}
