namespace MtgAdventure.Core.Rules.Mana;

/// <summary>
/// A <i>set</i> of colors — a card's color identity.
/// </summary>
[Flags]
public enum ManaColors
{
    /// <summary>
    /// Values are single bits so sets combine with |. None means colourless identity. Five colours
    /// fit in 31.
    /// </summary>
    None = 0,
    White = 1,
    Blue = 2,
    Black = 4,
    Red = 8,
    Green = 16,
}
