/*
 * Campaign and town states; an unset value reads as Running or Free.
 */
namespace MtgAdventure.Core.Campaign;

public enum CampaignOutcome
{
    Running,
    Won,
    Lost,
}

public enum TownStatus
{
    Free,
    Besieged,
    Fallen,
}
