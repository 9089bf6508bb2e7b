
namespace MtgAdventure.Core.Quests;

/// <summary>
/// Player-visible snapshot of the phone quest book.
/// <c>MaximumActive</c> and <c>RumourPrice</c> drive the board/take UI.
/// <c>IsWantedOffered</c> and <c>WantedSetCodes</c> let the client render
/// the Wanted Board as a standalone interaction distinct from Quests.
/// </summary>
public sealed record QuestLogView
{
    /// <summary>
    /// Defaults to an empty list, so a view built without quests serializes an empty array rather
    /// than null.
    /// </summary>
    public IReadOnlyList<QuestView> Active { get; init; } = [];
    public IReadOnlyList<QuestView> Board { get; init; } = [];
    /// <summary>
    /// Upper bound on how many quests can sit in Active at once.
    /// </summary>
    public int MaximumActive { get; init; }
    public int RumourPrice { get; init; }
    public bool IsWantedOffered { get; init; }
    public IReadOnlyList<string> WantedSetCodes { get; init; } = [];
}

/// <summary>
/// Progress counters are plain ints; the view carries no target values, so completion is not
/// derivable from this record alone.
/// </summary>
public sealed record QuestView(
    string Id,
    QuestStatus Status,
    AmbitionStyle Style,
    string? TargetPlaneswalker,
    int RequiresCreatureKinds,
    int AreaCount,
    int CreatureKillCount,
    int ItemsCreated,
    int DraftCosts,
    int ColourToneGained,
    int LandsFetched,
    IReadOnlyList<QuestRewardView> Rewards,
    string? ChosenRewardText);

/// <summary>
/// Text is the display string; IsAvailable marks whether this reward can currently be chosen.
/// </summary>
public sealed record QuestRewardView(
    QuestReward Reward,
    string Text,
    bool IsAvailable);
