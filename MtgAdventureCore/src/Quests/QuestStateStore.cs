/*
 * Converts quest state to and from JSON-serializable data objects so it can be saved and loaded.
 * QuestStateData.From flattens the per-town boards into one offer list, copies the wanted quests,
 * and turns the quarry map into a list ordered by quest id. ToState reverses this: it regroups
 * offers into boards by giver town, restores quarries, keeps only wanted entries of kind Wanted,
 * and raises the id counter above every loaded quest id. QuestData stores enums as lowercase
 * strings and clamps or defaults bad values when reading back. TileData carries grid coordinates
 * for lairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Quests;

/// <summary>
/// Persistence DTOs for quest state (offers, wanted posters, quarries).
/// </summary>
public sealed class QuestStateData
{
    /// <summary>
    /// Defaults to 1 when the saved data has no next_id.
    /// </summary>
    [JsonPropertyName("next_id")]
    public int NextId { get; set; } = 1;

    [JsonPropertyName("offers")]
    public List<QuestData> Offers { get; set; } = new();

    [JsonPropertyName("quarries")]
    public List<QuarryData> Quarries { get; set; } = new();

    [JsonPropertyName("wanted")]
    public List<QuestData> Wanted { get; set; } = new();

    public static QuestStateData From(QuestState state)
    {
        return new QuestStateData
        {
            NextId = state.NextId,
            Offers = state.Boards
                          .OrderBy(static entry => entry.Key)
                          .SelectMany(static entry => entry.Value)
                          .Select(QuestData.From)
                          .ToList(),
            Wanted = state.Wanted.Select(QuestData.From).ToList(),
            Quarries = state.Quarries
                            .OrderBy(static entry => entry.Key)
                            .Select(static entry => new QuarryData
                            {
                                QuestId = entry.Key,
                                X = entry.Value.X,
                                Y = entry.Value.Y,
                            })
                            .ToList(),
        };
    }

    public QuestState ToState()
    {
        var state = new QuestState();
        // Entries whose kind fails to parse come back as null from ToQuest, and OfType drops them.
        foreach (var quest in Offers.Select(static data => data.ToQuest()).OfType<Quest>())
        {
            // A board is created the first time a quest names its giver town, so towns with no
            // offers get no board.
            if (!state.Boards.TryGetValue(quest.GiverTownId, out var board))
            {
                board = new();
                state.Boards[quest.GiverTownId] = board;
            }

            board.Add(quest);
        }

        foreach (var quarry in Quarries)
        {
            // If two quarry entries share a quest id, the later one overwrites the earlier.
            state.Quarries[quarry.QuestId] = new(quarry.X, quarry.Y);
        }

        // Wanted entries that parse to any kind other than Wanted are discarded.
        state.Wanted.AddRange(Wanted.Select(static data => data.ToQuest()).OfType<Quest>().Where(static quest => quest.Kind == QuestKind.Wanted));
        // Only board and wanted quest ids count toward this maximum; quarry ids do not, and an
        // empty state yields 0.
        var maxId = state.Boards.Values
                              .SelectMany(static board => board)
                              .Concat(state.Wanted)
                              .Select(static quest => quest.Id)
                              .DefaultIfEmpty(0)
                              .Max();
        // Example: a saved next_id of 5 with quest ids 3 and 9 gives max(5, 10) = 10. With no
        // quests and a saved next_id of 0, the result is 1.
        state.NextId = Math.Max(NextId, maxId + 1);
        return state;
    }
}

public sealed class QuestData
{
    [JsonPropertyName("color")]
    public string Color { get; set; } = string.Empty;

    [JsonPropertyName("difficulty")]
    public string Difficulty { get; set; } = string.Empty;

    [JsonPropertyName("dungeon")]
    public int? DungeonId { get; set; }

    [JsonPropertyName("expiry_ticks_left")]
    public int? ExpiryTicksLeft { get; set; }

    [JsonPropertyName("giver")]
    public int GiverTownId { get; set; }

    [JsonPropertyName("id")]
    public int Id { get; set; }

    [JsonPropertyName("kind")]
    public string Kind { get; set; } = string.Empty;

    [JsonPropertyName("lair")]
    public TileData? Lair { get; set; }

    [JsonPropertyName("monster")]
    public string MonsterId { get; set; } = string.Empty;

    [JsonPropertyName("progress")]
    public int Progress { get; set; }

    [JsonPropertyName("required")]
    public int Required { get; set; } = 1;

    [JsonPropertyName("target_town")]
    public int? TargetTownId { get; set; }

    [JsonPropertyName("ticks_left")]
    public int TicksLeft { get; set; }

    [JsonPropertyName("wanted_card")]
    public string WantedCardId { get; set; } = string.Empty;

    public static QuestData From(Quest quest)
    {
        return new()
        {
            Id = quest.Id,
            Kind = quest.Kind.ToString().ToLowerInvariant(),
            GiverTownId = quest.GiverTownId,
            Difficulty = quest.Difficulty.ToString().ToLowerInvariant(),
            TargetTownId = quest.TargetTownId,
            MonsterId = quest.MonsterId,
            Lair = quest.Lair is { } lair ? TileData.From(lair) : null,
            WantedCardId = quest.WantedCardId,
            DungeonId = quest.DungeonId,
            Color = quest.Color?.ToString().ToLowerInvariant() ?? string.Empty,
            Required = quest.Required,
            Progress = quest.Progress,
            TicksLeft = quest.TicksLeft,
            ExpiryTicksLeft = quest.ExpiryTicksLeft,
        };
    }

    public Quest? ToQuest()
    {
        // An unknown kind makes the whole quest unreadable, and null tells the caller to skip it.
        if (!Enum.TryParse(Kind, ignoreCase: true, out QuestKind kind))
        {
            return null;
        }

        return new()
        {
            Id = Id,
            Kind = kind,
            GiverTownId = GiverTownId,
            Difficulty = Enum.TryParse(Difficulty, ignoreCase: true, out QuestDifficulty parsedDifficulty)
                ? parsedDifficulty
                : QuestDifficulty.Easy,
            TargetTownId = TargetTownId,
            MonsterId = MonsterId,
            Lair = Lair?.ToPosition(),
            WantedCardId = WantedCardId,
            DungeonId = DungeonId,
            Color = Enum.TryParse(Color, ignoreCase: true, out ManaColor parsedColor)
                && parsedColor != ManaColor.Colorless
                    ? parsedColor
                    : null,
            Required = Math.Max(1, Required),
            Progress = Math.Max(0, Progress),
            TicksLeft = Math.Max(0, TicksLeft),
            ExpiryTicksLeft = Math.Max(1, ExpiryTicksLeft ?? 18000),
        };
    }
}

public sealed class QuarryData
{
    [JsonPropertyName("quest")]
    public int QuestId { get; set; }

    [JsonPropertyName("x")]
    public int X { get; set; }

    [JsonPropertyName("y")]
    public int Y { get; set; }
}

/// <summary>
/// Marker view of a quest at a map position.
/// </summary>
public sealed record QuestMarkerView(int QuestId, QuestKind Kind, int X, int Y);

public sealed class TileData
{
    [JsonPropertyName("x")]
    public int X { get; set; }

    [JsonPropertyName("y")]
    public int Y { get; set; }

    public static TileData From(GridPosition position)
        => new()
        {
            X = position.X,
            Y = position.Y,
        };

    /// <summary>
    /// Paired with From, so a lair position survives a save and load unchanged.
    /// </summary>
    public GridPosition ToPosition() => new(X, Y);
}
