using System.Text.Json.Serialization;
using MtgAdventure.Core.Quests;
using MtgAdventure.Core.Regions;

namespace MtgAdventure.Core.World;

/// <summary>
/// Wire view of a region: its id and its cells.
/// </summary>
public sealed record RegionView(string Id, IReadOnlyList<GridPosition> Cells);

/// <summary>
/// Wire view of a party marker: its glyph, name, standing, position, size and cast progress.
/// </summary>
public sealed record PartyMarkerView(
    int Id,
    string PartyName,
    string Glyph,
    StandingView Standing,
    string FullText,
    GridPosition Position,
    int MarkerSize,
    CastChargeView? Cast);

/// <summary>
/// One cast's progress toward its spell.
/// </summary>
public sealed record CastChargeView(
    int Progress,
    int TotalCost,
    GridPosition? Target,
    [property: JsonConverter(typeof(JsonStringEnumConverter))] ForecastScope Scope);

/// <summary>One wizard: id, name, colour, standing, level and biome.</summary>
public sealed record WizardView(
    int Id,
    string Name,
    string Colour,
    StandingView Standing,
    int Level,
    [property: JsonConverter(typeof(JsonStringEnumConverter))] BiomeKind Biome);

/// <summary>Dungeon and town membership: names for display, ids for the API.</summary>
public sealed record StandingView(
    string? DungeonId = null,
    string? DungeonName = null,
    [property: JsonConverter(typeof(JsonStringEnumConverter))] BiomeKind? DungeonBiome = null,
    int DungeonLevel = 0,
    string? TownId = null,
    string? TownName = null);

/// <summary>One town: its name, level, origin cell and whether it is razed.</summary>
public sealed record TownStateView(string Name, int Level, GridPosition Origin, bool Razed);

/// <summary>
/// The viewer's campaign progress: the count given, the ticks left until the next step
/// (null once maxed), and the supply.
/// </summary>
public sealed record CampaignView(int Given, int? QuillTicksToNext, int Supply);
