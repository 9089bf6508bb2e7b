namespace MtgAdventure.Core.World;

/// <summary>
/// What happened <em>elsewhere</em> — broadcast to the players before they next look at the map.
/// </summary>
public enum WorldEventKind
{
    /// <summary>
    /// These report events from elsewhere and are queued until the player next views the map.
    /// Implicit values mean new kinds belong at the end. AlreadyBlessed is sent as its own event,
    /// separate from Blessed.
    /// </summary>
    TownEntered,
    EncounterStarted,   // a travelling creature appeared
    SiegeStarted,       // a town's champion rode out
    SiegeBroken,
    TownFell,
    TownFreed,
    WizardDefeated,
    GateOpened,
    CampaignWon,
    CampaignLost,
    SiegeRewardEarned,
    BossDropEarned,         // a boss's drop
    QuestCompleted,
    QuestChanged,
    QuestExpired,
    ChestOpened,
    DungeonCleared,
    Blessed,
    AlreadyBlessed,
    DieRolled,
    ShrineUsed,
    SpoilsEarned,
    AmuletFound,
}
