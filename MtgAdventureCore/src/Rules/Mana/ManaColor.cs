namespace MtgAdventure.Core.Rules.Mana;

/// <summary>A single concrete mana.</summary>
public enum ManaColor
{
    /// <summary>
    /// One concrete mana. Colorless is a member here but has no bit in ManaColors.
    /// </summary>
    White,
    Blue,
    Black,
    Red,
    Green,
    Colorless,
}
