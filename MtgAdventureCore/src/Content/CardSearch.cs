using System.Collections.Frozen;

namespace MtgAdventure.Core.Content;

/// <summary>
/// Deciding which of an already-gathered pool a query asks for, and in which order.
///
/// <para>
/// <b>Rank by name-match quality, not by collection order.</b> An exact name comes first, then a name
/// that starts with the query, then a name with a word that starts with it, then a name that merely
/// holds it, and last a query that only lands in the type line or the rules text.
/// </para>
/// </summary>
public static class CardSearch
{
    // Lower sorts first.
    private const int ExactName = 0;
    /// <summary>
    /// These values are compared by OrderBy, so their order is the ranking, and any new tier must
    /// keep it.
    /// </summary>
    private const int NameStart = 1;
    private const int WordStart = 2;
    private const int NamePart = 3;
    private const int TypeLinePart = 4;
    private const int RulesTextPart = 5;

    /// <summary>
    /// <c>null</c> when the query names none of the card's surfaces - the filter's "no". An empty
    /// query is <see cref="ExactName"/>.
    /// </summary>
    public static int? Rank(CardDefinition card, string query)
    {
        // Surrounding spaces are ignored, so "  bolt " ranks the same as "bolt".
        var trimmed = query.Trim();

        if (trimmed.Length == 0)
            return ExactName;

        if (card.Name.Equals(trimmed, StringComparison.OrdinalIgnoreCase))
            return ExactName;

        if (card.Name.StartsWith(trimmed, StringComparison.OrdinalIgnoreCase))
            return NameStart;

        // Words are separated by spaces and hyphens.
        if (card.Name.Split(' ', '-').Any(word => word.StartsWith(trimmed, StringComparison.OrdinalIgnoreCase)))
            return WordStart;

        // This is reached only after the start and word-start checks fail, so it catches matches
        // inside a word.
        if (card.Name.Contains(trimmed, StringComparison.OrdinalIgnoreCase))
            return NamePart;

        if (card.TypeLine.Contains(trimmed, StringComparison.OrdinalIgnoreCase))
            return TypeLinePart;

        if (card.OracleText.Contains(trimmed, StringComparison.OrdinalIgnoreCase))
            return RulesTextPart;

        // Null is the only value that removes a card from Ranked.
        return null;
    }

    /// <summary>
    /// Order by name-match quality, dropping items whose card the query does not match or that have
    /// no card; an empty query returns the items as they are. <paramref name="cardOf"/> is a function
    /// so that any item type carrying a card can be ranked.
    /// </summary>
    public static IEnumerable<T> Ranked<T>(IEnumerable<T> items, Func<T, CardDefinition?> cardOf, string query)
    {
        // An empty query keeps every item in its original order, including items with no card,
        // instead of ranking them all as exact.
        if (query.Trim().Length == 0)
            return items;

        // OrderBy is stable, so cards with equal rank keep their original order.
        return items
            .Select(item => (Item: item, Rank: cardOf(item) is { } card ? Rank(card, query) : null))
            .Where(entry => entry.Rank != null)
            .OrderBy(entry => entry.Rank)
            .Select(entry => entry.Item);
    }
}
