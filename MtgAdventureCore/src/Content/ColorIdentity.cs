using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Content;

/// <summary>
/// A card's color identity: its own colors, every colored mana symbol in its cost, and every
/// colored mana symbol in its rules text outside reminder text in parentheses.
/// </summary>
public static class ColorIdentity
{
    public static ManaColors Of(CardDefinition card)
    {
        // Colors from the card, its cost and its rules text are merged as flags, so a color found
        // twice counts once.
        var identity = card.Colors | card.ManaCost.Colors | SymbolColors(card.OracleText);

        // The five basic land types carry their color even when the card spells it none otherwise.
        foreach (var subtype in card.Subtypes)
            if (BasicLandTypes.ColorOf(subtype) is { } basic)
                identity |= basic.ToFlag();

        return identity;
    }

    /// <summary>
    /// True when the card has no color outside the given identity; a colorless card fits every
    /// identity, including None.
    /// </summary>
    public static bool Fits(CardDefinition card, ManaColors identity) =>
        (Of(card) & ~identity) == 0;

    /// <summary>
    /// Colored mana symbols outside parentheses.
    /// </summary>
    private static ManaColors SymbolColors(string text)
    {
        var identity = ManaColors.None;
        // A depth count lets nested parentheses stay reminder text until the outermost closes; a
        // stray ')' is clamped at zero.
        var reminder = 0;
        var inSymbol = false;

        foreach (var c in text)
        {
            switch (c)
            {
                case '(':
                    reminder++;
                    continue;
                case ')':
                    reminder = Math.Max(0, reminder - 1);
                    continue;
                case '{':
                    inSymbol = true;
                    continue;
                case '}':
                    inSymbol = false;
                    continue;
            }

            // Letters count only inside braces, so the 'W' in "White" never adds white, while
            // "{2/W}" does.
            if (inSymbol && reminder == 0 && ManaColorExtensions.TryParseLetter(c, out var color))
                identity |= color.ToFlag();
        }

        return identity;
    }
}
