using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.Json;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Content;

public sealed record SetDefinition(string Code, string Name, string? Block, SetKind Kind, DateOnly Released, bool IsChoosable);

/// <summary>One printing of a card: the set and number it was printed with, and its art.</summary>
public sealed record PrintingDefinition(string Id, string CardId, string Set, SetKind SetKind, string CollectorNumber,
    Rarity Rarity, string Artist, string ImageUrl);

/// <summary>A monster tribe and its deck instances.</summary>
public sealed class MonsterDefinition
{
    private readonly IReadOnlyDictionary<string, ManaColors> _deckColors;

    private MonsterDefinition(string id, string name, IReadOnlyDictionary<string, ManaColors> deckColors)
    {
        Id = id;
        Name = name;
        _deckColors = deckColors;
    }

    public string Id { get; }
    public string Name { get; }

    /// <summary>The deck ids, in order.</summary>
    public IReadOnlyList<string> DeckIds => [.. _deckColors.Keys.Order(StringComparer.Ordinal)];

    /// <summary>A throwing mana cost is a content error.</summary>
    public static MonsterDefinition FromData(MonsterData data)
    {
        try
        {
            return new(data.Id, data.Name, data.Decks.ToDictionary(deck => deck.Key,
                deck => deck.Value.Values.Aggregate(ManaColors.None, (colors, cost) => colors | ManaCost.Parse(cost).Colors)));
        }
        catch (FormatException error)
        {
            throw new ContentException($"monster '{data.Id}': {error.Message}");
        }
    }

    /// <summary>The deck a monster instance plays: the instance id picks one of the decks in turn.</summary>
    public string DeckIdFor(int monsterId) => DeckIds.Count == 0
        ? throw new ContentException($"monster '{Id}' has no deck")
        : DeckIds[(int)((uint)monsterId % (uint)DeckIds.Count)];

    /// <summary>The colors of the deck's cards; none for an unknown deck.</summary>
    public ManaColors ColorsOf(string deckId) => _deckColors.GetValueOrDefault(deckId);
}

/// <summary>
/// Every card and set the game knows, read from card data (one <see cref="CardData"/> JSON text per
/// card) and set data (one <see cref="SetData"/> text per set). A card that needs a script gets its
/// abilities from the script text <c>scriptOf</c> gives for its id: one ability a line.
/// </summary>
public sealed class CardLibrary
{
    private readonly Dictionary<string, CardDefinition> _cards;
    private readonly List<SetDefinition> _sets;

    private CardLibrary(Dictionary<string, CardDefinition> cards, List<SetDefinition> sets) =>
        (_cards, _sets) = (cards, sets);

    public IEnumerable<SetDefinition> Sets => _sets;

    public IEnumerable<CardDefinition> Cards => _cards.Values;

    public bool TryGet(string id, [MaybeNullWhen(false)] out CardDefinition card) => _cards.TryGetValue(id, out card);

    public static CardLibrary Read(IEnumerable<string> cards, IEnumerable<string> sets, Func<string, string?>? scriptOf = null)
    {
        var parser = new AbilityParser(new AbilityVocabulary());
        var library = new Dictionary<string, CardDefinition>(StringComparer.Ordinal);
        foreach (var data in cards.Select(json => Deserialize(json, ContentJsonContext.Default.CardData, "card")))
        {
            if (data.Id.Length == 0 || !library.TryAdd(data.Id, Card(data, parser, scriptOf)))
                throw new ContentException($"card '{data.Name}' needs an id of its own, not '{data.Id}'");
        }
        return new CardLibrary(library, [.. sets.Select(json => Set(Deserialize(json, ContentJsonContext.Default.SetData, "set")))]);
    }

    private static T Deserialize<T>(string json, System.Text.Json.Serialization.Metadata.JsonTypeInfo<T> type, string what)
    {
        try
        {
            return JsonSerializer.Deserialize(json, type) ?? throw new ContentException($"empty {what} data");
        }
        catch (JsonException error)
        {
            throw new ContentException($"invalid {what} json: {error.Message}");
        }
    }

    private static CardDefinition Card(CardData data, AbilityParser parser, Func<string, string?>? scriptOf)
    {
        try
        {
            var script = data.RequiresScript ? scriptOf?.Invoke(data.Id) ?? throw new ContentException($"card '{data.Id}' has no script") : "";
            return new CardDefinition
            {
                Id = data.Id,
                Name = data.Name,
                ManaCost = ManaCost.Parse(data.ManaCost),
                Types = data.Types.Aggregate(CardTypes.None, (types, type) => types | CardTypesExtensions.Parse(type)),
                Subtypes = [.. data.Subtypes.Select(subtype => subtype.ToLowerInvariant())],
                Supertypes = [.. data.Supertypes.Select(supertype => supertype.ToLowerInvariant())],
                Colors = ManaColorExtensions.ParseLetters(string.Concat(data.Colors)),
                Keywords = [.. data.Keywords.Select(Keywords.Normalize)],
                OracleText = data.OracleText,
                Power = int.TryParse(data.Power, out var power) ? power : null,
                Toughness = int.TryParse(data.Toughness, out var toughness) ? toughness : null,
                Abilities = [.. script.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(parser.ParseSchool)],
            };
        }
        catch (FormatException error)
        {
            throw new ContentException($"card '{data.Id}': {error.Message}");
        }
    }

    private static SetDefinition Set(SetData data) =>
        Enum.TryParse<SetKind>(data.Kind, true, out var kind)
        && DateOnly.TryParseExact(data.Released, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var released)
            ? new SetDefinition(data.Code, data.Name, data.Block, kind, released, data.Choosable)
            : throw new ContentException($"set '{data.Code}' needs a set kind and a yyyy-MM-dd release date");
}
