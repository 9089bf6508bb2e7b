using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Quests;

/// <summary>A quest on a town's board or in a character's log.</summary>
public sealed class Quest
{
    public required int Id { get; init; }
    public required QuestKind Kind { get; init; }
    /// <summary>The town whose board offered it.</summary>
    public int GiverTownId { get; init; }
    public QuestDifficulty Difficulty { get; init; }
    public int? TargetTownId { get; init; }
    public string MonsterId { get; init; } = string.Empty;
    public GridPosition? Lair { get; init; }
    public string WantedCardId { get; init; } = string.Empty;
    public int? DungeonId { get; init; }
    public ManaColor? Color { get; init; }
    public int Required { get; init; } = 1;
    public int Progress { get; set; }
    public int TicksLeft { get; set; }
    public int ExpiryTicksLeft { get; set; }
}

/// <summary>The quests of a world: each town's board, the wanted posters, and the quarries' positions by quest.</summary>
public sealed class QuestState
{
    public int NextId { get; set; } = 1;
    public Dictionary<int, List<Quest>> Boards { get; } = [];
    public List<Quest> Wanted { get; } = [];
    public Dictionary<int, GridPosition> Quarries { get; } = [];
}

/// <summary>The style of a quest in the quest log.</summary>
public enum AmbitionStyle
{
}
