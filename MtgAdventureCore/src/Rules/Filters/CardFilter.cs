/*
 * Filter text is turned into a CardFilter by FilterParser, which splits it into lowercase words
 * and folds them through FilterVocabulary.Read. Each word returns a copy of the record with one
 * more constraint added. Matching first decides the zone and then checks the object's
 * characteristics as the engine reports them, with "you" being the FilterContext's controller.
 * Phrase renders the same fields back into English, using FilterPhrase for the plural.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Filters;

/// <summary>
/// Which cards or permanents something applies to, read from filter text such as "creature",
/// "creature_card+in_graveyard" or "card you_control:false color:white". Without "card" or a zone the
/// filter matches permanents on the battlefield.
/// </summary>
public sealed record CardFilter
{
    /// <summary>
    /// Every RequiredTypes flag must be present and no ExcludedTypes flag may be, so artifact plus
    /// creature matches only artifact creatures.
    /// </summary>
    public CardTypes RequiredTypes { get; init; }
    public CardTypes ExcludedTypes { get; init; }
    /// <summary>
    /// A match needs any one of these subtypes but all of the supertypes and keywords.
    /// </summary>
    public IReadOnlyList<string> Subtypes { get; init; } = [];
    public IReadOnlyList<string> Supertypes { get; init; } = [];
    public IReadOnlyList<string> Keywords { get; init; } = [];
    /// <summary>
    /// None means no colour test; otherwise any overlap of colours is enough.
    /// </summary>
    public ManaColors Colors { get; init; }
    /// <summary>
    /// Null leaves control or tapped state unchecked.
    /// </summary>
    public bool? YouControl { get; init; }
    public bool? Tapped { get; init; }
    /// <summary>
    /// When null, a card filter accepts the object's own zone and any other filter means the
    /// battlefield.
    /// </summary>
    public Zone? Zone { get; init; }
    public bool IsCard { get; init; }
    public bool IsPermanent { get; init; }

    public static CardFilter Parse(string text) => new FilterParser(text).Parse(new FilterVocabulary());

    /// <summary>Whether the object is in the filter's zone and has its characteristics.</summary>
    public bool Matches(FilterContext context, GameObject item) =>
        item.Zone == (Zone ?? (IsCard ? item.Zone : Rules.Zone.Battlefield)) && MatchesAnyZone(context, item);

    /// <summary>Whether the object has the filter's characteristics, wherever it is.</summary>
    public bool MatchesAnyZone(FilterContext context, GameObject item)
    {
        // The characteristics come from the engine, not from the object directly, so the type,
        // colour, keyword and controller tests all use what the engine returns.
        var traits = context.Engine.CharacteristicsOf(item);
        // Off the battlefield the owner stands in for the controller, so
        // "creature_card+in_graveyard you_control:true" matches creature cards in graveyards that
        // you own.
        var controller = item.Zone == Rules.Zone.Battlefield ? traits.Controller : item.Owner;
        // Example: RequiredTypes creature and Colors white|blue; a green creature fails because
        // (green & (white|blue)) is 0.
        return (traits.Types & RequiredTypes) == RequiredTypes
            && (traits.Types & ExcludedTypes) == 0
            && (!IsPermanent || traits.Types.IsPermanent())
            && (Subtypes.Count == 0 || Subtypes.Any(subtype => traits.Subtypes.Contains(subtype, StringComparer.OrdinalIgnoreCase)))
            && Supertypes.All(supertype => traits.Supertypes.Contains(supertype, StringComparer.OrdinalIgnoreCase))
            && Keywords.All(keyword => traits.Keywords.Contains(keyword))
            && (Colors == ManaColors.None || (traits.Colors & Colors) != 0)
            && (YouControl is not { } mine || (controller == context.Controller) == mine)
            && (Tapped is not { } tapped || item.IsTapped == tapped);
    }

    public string Describe() => Phrase(plural: false);

    public string DescribePlural() => Phrase(plural: true);

    private string Phrase(bool plural)
    {
        // Words come in a fixed order: tapped state, supertypes, colours and non-types, then
        // nouns, keywords, controller and zone.
        var before = new List<string>();
        if (Tapped is { } tapped)
            before.Add(tapped ? "tapped" : "untapped");
        before.AddRange(Supertypes);
        before.AddRange(Colors.Each().Select(color => color.ToString().ToLowerInvariant()));
        before.AddRange(Enum.GetValues<CardTypes>().Where(type => type != CardTypes.None && ExcludedTypes.HasAny(type))
            .Select(type => "non" + type.ToString().ToLowerInvariant()));
        // Each required type is its own noun, so artifact plus creature reads "artifact creature";
        // subtypes are joined as "elf or goblin".
        var nouns = Enum.GetValues<CardTypes>().Where(type => type != CardTypes.None && RequiredTypes.HasAny(type))
            .Select(type => type.ToString().ToLowerInvariant()).Concat(Subtypes.Count > 0 ? [string.Join(" or ", Subtypes)] : [])
            .ToList();
        // For "creature_card" the result is "creature card". With no types, no subtypes and no
        // IsCard flag, the noun is "permanent".
        if (IsCard || nouns.Count == 0)
            nouns.Add(IsCard ? "card" : "permanent");
        // Only the last noun is pluralised, e.g. "artifact creatures".
        nouns[^1] = plural ? FilterPhrase.Plural(nouns[^1]) : nouns[^1];
        var words = before.Concat(nouns).ToList();
        if (Keywords.Count > 0)
            words.Add("with " + string.Join(" and ", Keywords.Select(keyword => keyword.Replace('_', ' '))));
        // For "tapped creature you_control:false" the plural phrase is "tapped creatures your
        // opponents control".
        if (YouControl is { } mine)
            words.Add(mine ? "you control" : plural ? "your opponents control" : "an opponent controls");
        // A battlefield zone adds nothing, because "in" is used only for other zones.
        if (Zone is { } zone && zone != Rules.Zone.Battlefield)
            words.Add("in " + (plural ? "players' " : "a player's ") + ScriptWords<Zone>.Word(zone));
        return string.Join(' ', words);
    }

    public override string ToString() => Describe();
}

/// <summary>The words filter text may use.</summary>
public sealed class FilterVocabulary
{
    private const string Non = "non";

    /// <summary>
    /// The keys are lowercase type names, which are the words Read looks up.
    /// </summary>
    public IReadOnlyDictionary<string, CardTypes> Types { get; } = Enum.GetValues<CardTypes>()
        .Where(type => type != CardTypes.None).ToDictionary(type => type.ToString().ToLowerInvariant());

    public IReadOnlySet<string> Supertypes { get; } = new HashSet<string>
    {
        Content.Supertypes.Basic, Content.Supertypes.Legendary, Content.Supertypes.Snow, Content.Supertypes.World,
    };

    public IReadOnlyDictionary<string, ManaColor> Colors { get; } = ManaColors.Exactly
        .ToDictionary(color => color.ToString().ToLowerInvariant());

    /// <summary>Reads one word into the filter being built.</summary>
    internal CardFilter Read(CardFilter filter, string word)
    {
        // A word with exactly one colon is a key:value pair, and an unknown key throws. Colours
        // accumulate, while a later you_control or tapped value replaces an earlier one.
        if (word.Split(':') is [var key, var value])
            return key switch
            {
                "you_control" => filter with { YouControl = ReadFlag(value, word) },
                "tapped" => filter with { Tapped = ReadFlag(value, word) },
                "color" => filter with { Colors = filter.Colors | ReadColor(value, word) },
                "keyword" => filter with { Keywords = [.. filter.Keywords, Content.Keywords.Normalize(value)] },
                "subtype" => filter with { Subtypes = [.. filter.Subtypes, value] },
                _ => throw new FormatException($"'{word}' is not a filter word"),
            };
        if (word == "card")
            return filter with { IsCard = true };
        // The "_card" suffix sets IsCard and reads the rest as a word of its own, so "land_card"
        // means card plus land.
        if (word.EndsWith("_card", StringComparison.Ordinal))
            return Read(filter with { IsCard = true }, word[..^"_card".Length]);
        if (word.StartsWith("in_", StringComparison.Ordinal))
            return filter with { Zone = ScriptWords<Zone>.Parse(word["in_".Length..]) };
        if (word == "permanent")
            return filter with { IsPermanent = true };
        // Bare "tapped" or "untapped" has the same effect as tapped:true or tapped:false.
        if (word is "tapped" or "untapped")
            return filter with { Tapped = word == "tapped" };
        if (Types.TryGetValue(word, out var type))
            return filter with { RequiredTypes = filter.RequiredTypes | type };
        // "non" plus a type name excludes that type, e.g. "nonland".
        if (word.StartsWith(Non, StringComparison.Ordinal) && Types.TryGetValue(word[Non.Length..], out var excluded))
            return filter with { ExcludedTypes = filter.ExcludedTypes | excluded };
        if (Supertypes.Contains(word))
            return filter with { Supertypes = [.. filter.Supertypes, word] };
        if (Colors.TryGetValue(word, out var color))
            return filter with { Colors = filter.Colors | color.ToFlag() };
        // Any word not recognised above is taken as a subtype, so "goblin" requires the Goblin
        // subtype. Matching ignores case.
        return filter with { Subtypes = [.. filter.Subtypes, word] };
    }

    /// <summary>
    /// Words are lowercased before they reach this, so "True" also reads as true.
    /// </summary>
    private static bool ReadFlag(string value, string word) => value switch
    {
        "true" => true,
        "false" => false,
        _ => throw new FormatException($"'{word}' needs true or false"),
    };

    private ManaColors ReadColor(string value, string word) => Colors.TryGetValue(value, out var color)
        ? color.ToFlag()
        : throw new FormatException($"'{word}' does not name a color");
}

/// <summary>Reads filter text: words separated by spaces or '+'.</summary>
public sealed class FilterParser(string script)
{
    public CardFilter Parse(FilterVocabulary vocabulary)
    {
        // Spaces and '+' both separate words, so "creature+in_graveyard" is two words.
        var words = script.Split([' ', '+'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (words.Length == 0)
            throw new FormatException("a filter needs at least one word");
        // The fold starts from an empty filter, which has no constraints, and each word narrows
        // it.
        return words.Select(word => word.ToLowerInvariant()).Aggregate(new CardFilter(), vocabulary.Read);
    }
}

/// <summary>Whose point of view a filter is matched from: "you" is <see cref="Controller"/>.</summary>
public sealed class FilterContext(DuelEngine engine, int controller, int sourceObjectId)
{
    public DuelEngine Engine => engine;
    public int Controller => controller;
    public int SourceObjectId => sourceObjectId;
}

/// <summary>Small pieces of English for filter phrases.</summary>
public static class FilterPhrase
{
    /// <summary>"a creature", "an artifact".</summary>
    public static string Article(string noun) =>
        (noun.Length > 0 && "aeiou".Contains(char.ToLowerInvariant(noun[0])) ? "an " : "a ") + noun;

    /// <summary>"creatures", "sorceries", "swamps".</summary>
    public static string Plural(string noun) => noun switch
    {
        _ when noun.EndsWith('y') && noun.Length > 1 && !"aeiou".Contains(noun[^2]) => noun[..^1] + "ies",
        _ when noun.EndsWith('s') || noun.EndsWith('x') || noun.EndsWith("ch") || noun.EndsWith("sh") => noun + "es",
        _ => noun + "s",
    };
}
