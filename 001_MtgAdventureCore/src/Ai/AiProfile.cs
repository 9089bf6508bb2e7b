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
