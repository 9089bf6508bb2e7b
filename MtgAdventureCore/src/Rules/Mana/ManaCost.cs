using System.Text;

namespace MtgAdventure.Core.Rules.Mana;

/// <summary>One symbol of a mana cost: {3}, {W}, {C}, {W/U}, {2/W}, {W/P}, {X} or {S}.</summary>
public sealed record ManaSymbol(ManaSymbolKind Kind, int Generic = 0, ManaColor Color = ManaColor.Colorless,
    ManaColor? Other = null)
{
    public override string ToString() => Kind switch
    {
        ManaSymbolKind.Generic => $"{{{Generic}}}",
        ManaSymbolKind.Colored or ManaSymbolKind.Colorless => $"{{{Color.ToLetter()}}}",
        ManaSymbolKind.Hybrid => $"{{{Color.ToLetter()}/{Other!.Value.ToLetter()}}}",
        ManaSymbolKind.TwoGenericHybrid => $"{{2/{Color.ToLetter()}}}",
        ManaSymbolKind.Phyrexian => $"{{{Color.ToLetter()}/P}}",
        ManaSymbolKind.VariableX => "{X}",
        _ => "{S}",
    };
}

/// <summary>A mana cost written in braces, such as "{2}{W}{W}".</summary>
public sealed class ManaCost
{
    public const string ColorlessSymbol = "{C}";

    public static readonly ManaCost Empty = new([]);

    private ManaCost(IReadOnlyList<ManaSymbol> symbols) => Symbols = symbols;

    public IReadOnlyList<ManaSymbol> Symbols { get; }

    public bool IsEmpty => Symbols.Count == 0;

    /// <summary>X counts as zero; a hybrid or Phyrexian symbol counts as one, {2/W} as two.</summary>
    public int ManaValue => Symbols.Sum(symbol => symbol.Kind switch
    {
        ManaSymbolKind.Generic => symbol.Generic,
        ManaSymbolKind.VariableX => 0,
        ManaSymbolKind.TwoGenericHybrid => 2,
        _ => 1,
    });

    public ManaColors Colors => Symbols.Aggregate(ManaColors.None,
        (colors, symbol) => colors | symbol.Color.ToFlag() | (symbol.Other?.ToFlag() ?? ManaColors.None));

    public ManaCost WithoutX() => new([.. Symbols.Where(symbol => symbol.Kind != ManaSymbolKind.VariableX)]);

    public static string ColorSymbol(char letter) => $"{{{letter}}}";

    /// <summary>Reads braced symbols; an empty text is the empty cost and anything else unreadable throws.</summary>
    public static ManaCost Parse(string text)
    {
        var symbols = new List<ManaSymbol>();
        var rest = text.Trim();
        while (rest.Length > 0)
        {
            var close = rest.IndexOf('}');
            if (rest[0] != '{' || close < 0)
                throw new FormatException($"'{text}' is not a mana cost");
            symbols.Add(ParseSymbol(rest[1..close].ToUpperInvariant(), text));
            rest = rest[(close + 1)..].TrimStart();
        }
        return symbols.Count == 0 ? Empty : new ManaCost(symbols);
    }

    private static ManaSymbol ParseSymbol(string symbol, string text)
    {
        if (int.TryParse(symbol, out var generic) && generic >= 0)
            return new(ManaSymbolKind.Generic, generic);
        if (symbol == "X")
            return new(ManaSymbolKind.VariableX);
        if (symbol == "S")
            return new(ManaSymbolKind.Snow);
        var parts = symbol.Split('/');
        if (parts.Length == 1 && parts[0].Length == 1 && ManaColorExtensions.TryParseLetter(parts[0][0], out var color))
            return new(color == ManaColor.Colorless ? ManaSymbolKind.Colorless : ManaSymbolKind.Colored, 0, color);
        if (parts.Length == 2 && parts[1].Length == 1 && ManaColorExtensions.TryParseLetter(parts[1][0], out var second))
        {
            if (parts[0] == "2")
                return new(ManaSymbolKind.TwoGenericHybrid, 2, second);
            if (parts[0].Length == 1 && ManaColorExtensions.TryParseLetter(parts[0][0], out var first))
                return new(ManaSymbolKind.Hybrid, 0, first, second);
        }
        if (parts is [{ Length: 1 } phyrexian, "P"] && ManaColorExtensions.TryParseLetter(phyrexian[0], out var paid))
            return new(ManaSymbolKind.Phyrexian, 0, paid);
        throw new FormatException($"'{{{symbol}}}' in '{text}' is not a mana symbol");
    }

    public override string ToString()
    {
        var text = new StringBuilder();
        foreach (var symbol in Symbols)
            text.Append(symbol);
        return text.ToString();
    }
}
