namespace MtgAdventure.Core.Rules.Mana;

/// <summary>Letters, flags and lists for mana colors.</summary>
public static class ManaColorExtensions
{
    /// <summary>Every concrete mana, Colorless last.</summary>
    public static IReadOnlyList<ManaColor> All { get; } = Enum.GetValues<ManaColor>();

    private const string Letters = "WUBRGC";

    extension(ManaColors)
    {
        /// <summary>The five colors, in WUBRG order, without Colorless.</summary>
        public static IReadOnlyList<ManaColor> Exactly => [.. All.Where(color => color != ManaColor.Colorless)];

        /// <summary>The empty set of colors.</summary>
        public static ManaColors Empty => ManaColors.None;
    }

    /// <summary>The color's bit; Colorless has none.</summary>
    public static ManaColors ToFlag(this ManaColor color) =>
        color == ManaColor.Colorless ? ManaColors.None : (ManaColors)(1 << (int)color);

    /// <summary>The colors in the set, in WUBRG order.</summary>
    public static IEnumerable<ManaColor> Each(this ManaColors colors) =>
        ManaColors.Exactly.Where(color => (colors & color.ToFlag()) != 0);

    public static char ToLetter(this ManaColor color) => Letters[(int)color];

    /// <summary>Reads one of W, U, B, R, G or C; any other letter gives false.</summary>
    public static bool TryParseLetter(char letter, out ManaColor color)
    {
        var index = Letters.IndexOf(char.ToUpperInvariant(letter));
        color = index < 0 ? default : (ManaColor)index;
        return index >= 0;
    }

    /// <summary>Reads a run of color letters such as "WU" into a set; an unknown letter throws.</summary>
    public static ManaColors ParseLetters(string letters) =>
        letters.Aggregate(ManaColors.None, (colors, letter) => TryParseLetter(letter, out var color)
            ? colors | color.ToFlag()
            : throw new FormatException($"'{letter}' is not a mana color letter"));
}
