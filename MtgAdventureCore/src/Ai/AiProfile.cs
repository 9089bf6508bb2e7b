namespace MtgAdventure.Core.Ai;

/// <summary>
/// How well the AI opponent plays: each value is a rung of the difficulty ladder, from a new player
/// up to the strongest opponent.
/// </summary>
public enum AiSkill
{
    /// <summary>
    /// Declared weakest first; comparisons of skill assume this order.
    /// </summary>
    Novice,
    Apprentice,
    Adept,
    Expert,
    Champion,
}

/// <summary>The named mistakes the AI opponent can make.</summary>
public enum AiMistake
{
    PointlessAttack,
    WastedPlay,
    LooseTarget,
    EarlyTrick,
    LooseRemoval,
    LooseCounter,
    ShallowCombat,
    MissedResponse,
    PoorSequencing,
}

/// <summary>
/// The play style that colours the AI opponent's choices: an aggressive opponent presses damage, a
/// defensive one blocks and trades, a controlling one grinds cards out with removal and counters.
/// </summary>
public enum AiStyle
{
    Balanced,
    Aggressive,
    Defensive,
    Controlling,
}

/// <summary>
/// An AI opponent's personality: how well it plays (<see cref="Skill"/>, which sets how often it makes
/// each <see cref="AiMistake"/>) and how it likes to play (<see cref="Style"/>).
/// </summary>
public sealed record AiProfile(AiSkill Skill, AiStyle Style)
{
    /// <summary>The strongest opponent: it makes no mistakes.</summary>
    public static readonly AiProfile Champion = new(AiSkill.Champion, AiStyle.Balanced);

    /// <summary>The chance, in percent, of making a mistake each time one is possible.</summary>
    public int MistakePercent => Skill switch
    {
        AiSkill.Novice => 40,
        AiSkill.Apprentice => 25,
        AiSkill.Adept => 12,
        AiSkill.Expert => 5,
        _ => 0,
    };

    /// <summary>The life the AI won't pay below.</summary>
    public int LifeToKeep => Style switch
    {
        AiStyle.Aggressive => 3,
        AiStyle.Defensive => 8,
        AiStyle.Controlling => 6,
        _ => 5,
    };
}
