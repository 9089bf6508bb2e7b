/*
 * Quest difficulty, kind, reward and status; an unset status reads as Offered.
 */
namespace MtgAdventure.Core.Quests;

public enum QuestDifficulty
{
    Easy,
    Medium,
    Hard,
}

public enum QuestKind
{
    Hunt,
    Courier,
    Bounty,
    Delve,
    Wanted,
}

public enum QuestReward
{
    Gold,
    Card,
    Item,
}

public enum QuestStatus
{
    Offered,
    Taken,
    Active,
    Complete,
    Lost,
}
