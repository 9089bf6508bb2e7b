/*
 * Progression vocabulary: achievements, character refusal codes, duel settings, equipment slots,
 * print sources, tallies and fixed rule numbers.
 */
namespace MtgAdventure.Core.Progression;

public enum AchievementReward
{
    None,
    DeckSlot,
    BoardBackground,
}

public enum AchievementScope
{
    Character,
    Profile,
}

/// <summary>
/// Refusal reasons are snake_case string codes, so a code is compared by its exact text.
/// </summary>
public static class CharacterRefusals
{
    public const string Invalid = "character_invalid";
    public const string Mismatch = "character_mismatch";
    public const string AlreadyHere = "character_already_here";
    public const string NewOnly = "character_new_only";
    public const string Edited = "character_edited";
}

public enum Difficulty
{
    Apprentice,
    Magician,
    Sorcerer,
    Wizard,
}

public enum DuelFormat
{
    TwoHeadedGiant,
    Standard,
    Commander,
}

/// <summary>
/// Lost is first, so an unset outcome reads as a loss rather than a win or a draw.
/// </summary>
public enum DuelOutcome
{
    Lost,
    Won,
    Draw,
}

public enum EquipmentSlot
{
    Weapon,
    Armor,
    FirstTrinket,
    SecondTrinket,
}

public enum PrintSourceKind
{
    Region,
    CoreLand,
    Reprint,
    Original,
    SetOff,
    NoRegion,
}

/// <summary>
/// Compile-time constants; with MaximumCopies at 4, a 20-card minimum deck needs at least 5
/// different cards, and a 60-card full deck at least 15.
/// </summary>
public static class ProgressionRules
{
    public const int StartingLife = 10;
    public const int StartingGold = 20;
    public const int MinimumDeckSize = 20;
    public const int MaximumCopies = 4;
    public const int DeckSlots = 5;
    public const int FullDeckSize = 60;
    public const int MinPlayerLimit = 2;
    public const int MaxPlayers = 12;
}

public enum StarterPartColor
{
    Chosen,
    Second,
    Other,
    Any,
}

public enum TallyKind
{
    FullDecksSaved,
    EnemiesBeaten,
    SiegesDefended,
    WizardsBeaten,
    DungeonsCleared,
    QuestsCompleted,
    CampaignsWon,
    SpellsCast,
    AllWizardsBeaten,
}
