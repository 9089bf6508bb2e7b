/*
 * Converts the dungeon world state to and from JSON-serializable objects for saving and loading.
 * DungeonStateData.From flattens each dungeon and pending respawn into DTOs, writing kinds as
 * lowercase enum names and guard and chest id sets as sorted lists. ToState rebuilds a
 * DungeonState from those DTOs, skipping entries whose kind no longer parses. It also raises
 * NextId past every loaded id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Dungeons;

/// <summary>
/// JSON DTO for one <see cref="Dungeon"/>. Optional fields have defaults so
/// older saves still load.
/// </summary>
public sealed class DungeonData
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    /// <summary>Lowercase <see cref="DungeonKind"/> name.</summary>
    [JsonPropertyName("kind")]
    public string Kind { get; set; } = string.Empty;

    [JsonPropertyName("x")]
    public int X { get; set; }

    [JsonPropertyName("y")]
    public int Y { get; set; }

    [JsonPropertyName("seed")]
    public ulong LayoutSeed { get; set; }

    /// <summary>
    /// Written sorted by From; ToState turns it back into a set, so duplicate ids in the JSON
    /// collapse to one.
    /// </summary>
    [JsonPropertyName("beaten_guards")]
    public List<int> BeatenGuards { get; set; } = new();

    [JsonPropertyName("opened_chests")]
    public List<int> OpenedChests { get; set; } = new();

    [JsonPropertyName("boss_beaten")]
    public bool IsBossBeaten { get; set; }

    [JsonPropertyName("hoard_open")]
    public bool IsHoardOpen { get; set; }

    [JsonPropertyName("die_taken")]
    public bool IsDieTaken { get; set; }

    [JsonPropertyName("shrine_used")]
    public bool IsShrineUsed { get; set; }

    [JsonPropertyName("region")]
    public string? RegionId { get; set; }

    /// <summary>
    /// When absent or null, ToState uses RegionId as the theme.
    /// </summary>
    [JsonPropertyName("theme")]
    public string? ThemeId { get; set; }
}

public sealed class DungeonRespawnData
{
    /// <summary>Lowercase <see cref="DungeonKind"/> name.</summary>
    [JsonPropertyName("kind")]
    public string Kind { get; set; } = string.Empty;

    [JsonPropertyName("region")]
    public string? RegionId { get; set; }

    /// <summary>
    /// Negative values are clamped to zero when loaded.
    /// </summary>
    [JsonPropertyName("ticks_left")]
    public int TicksLeft { get; set; }
}

public sealed class DungeonStateData
{
    [JsonPropertyName("next_id")]
    public int NextId { get; set; } = 1;

    [JsonPropertyName("dungeons")]
    public List<DungeonData> Dungeons { get; set; } = new();

    [JsonPropertyName("respawns")]
    public List<DungeonRespawnData> Respawns { get; set; } = new();

    public static DungeonStateData From(DungeonState state)
    {
        return new DungeonStateData
        {
            NextId = state.NextId,
            Dungeons = state.Dungeons.Select(dungeon => new DungeonData
            {
                Id = dungeon.Id,
                Kind = dungeon.Kind.ToString().ToLowerInvariant(),
                X = dungeon.Entrance.X,
                Y = dungeon.Entrance.Y,
                LayoutSeed = dungeon.LayoutSeed,
                BeatenGuards = dungeon.BeatenGuards.Order().ToList(),
                OpenedChests = dungeon.OpenedChests.Order().ToList(),
                IsBossBeaten = dungeon.IsBossBeaten,
                IsHoardOpen = dungeon.IsHoardOpen,
                IsDieTaken = dungeon.IsDieTaken,
                IsShrineUsed = dungeon.IsShrineUsed,
                RegionId = dungeon.RegionId,
                ThemeId = dungeon.ThemeId
            }).ToList(),
            Respawns = state.Respawns.Select(respawn => new DungeonRespawnData
            {
                Kind = respawn.Kind.ToString().ToLowerInvariant(),
                RegionId = respawn.RegionId,
                TicksLeft = respawn.TicksLeft
            }).ToList()
        };
    }

    public DungeonState ToState()
    {
        var state = new DungeonState();
        foreach (var data in Dungeons)
        {
            // Parsing ignores case, so "Crypt" and "crypt" both match. An unknown or empty kind
            // drops the whole dungeon instead of failing the load.
            if (!Enum.TryParse<DungeonKind>(data.Kind, true, out var kind))
            {
                continue;
            }

            state.Dungeons.Add(new Dungeon
            {
                Id = data.Id,
                Kind = kind,
                Entrance = new GridPosition(data.X, data.Y),
                LayoutSeed = data.LayoutSeed,
                BeatenGuards = new HashSet<int>(data.BeatenGuards),
                OpenedChests = new HashSet<int>(data.OpenedChests),
                IsBossBeaten = data.IsBossBeaten,
                IsHoardOpen = data.IsHoardOpen,
                IsDieTaken = data.IsDieTaken,
                IsShrineUsed = data.IsShrineUsed,
                RegionId = data.RegionId,
                ThemeId = data.ThemeId ?? data.RegionId
            });
        }

        foreach (var data in Respawns)
        {
            // Respawns with an unparseable kind are dropped, the same way as dungeons.
            if (Enum.TryParse<DungeonKind>(data.Kind, true, out var kind))
            {
                state.Respawns.Add(new DungeonRespawn
                {
                    Kind = kind,
                    RegionId = data.RegionId,
                    TicksLeft = Math.Max(0, data.TicksLeft)
                });
            }
        }

        // DefaultIfEmpty(0) keeps Max from throwing when no dungeon loaded. For example, saved
        // next_id 3 with dungeon ids 2 and 7 gives max(3, 8) = 8. With no dungeons and next_id 1,
        // it stays 1.
        var maxId = state.Dungeons.Select(dungeon => dungeon.Id).DefaultIfEmpty(0).Max();
        state.NextId = Math.Max(NextId, maxId + 1);
        return state;
    }
}
