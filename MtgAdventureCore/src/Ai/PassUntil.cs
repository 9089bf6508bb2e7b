namespace MtgAdventure.Core.Ai;

/// <summary>
/// How far priority is passed without asking again: not at all, to the end of the turn, or until
/// the player's own turn.
/// </summary>
public enum PassUntil
{
    /// <summary>
    /// None means priority is asked for again at the next chance.
    /// </summary>
    None,
    EndOfTurn,
    OwnTurn,
}
