/*
 * Loads a JSON object of keyword-to-reminder-text pairs and finds reminders for the keywords a
 * card uses. Read builds the lookup once, keyed by Keywords.Normalize, while Find and For query it
 * by Keywords.Family. MentionedIn gathers keyword strings from a card, its abilities and its
 * tokens, which can then be passed to For.
 */
using System.Text.Json;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Content;

public sealed class KeywordGlossary
{
    private readonly IReadOnlyDictionary<string, string> _texts;
    private KeywordGlossary(IReadOnlyDictionary<string, string> texts) => _texts = texts;

    public static KeywordGlossary Read(string json)
    {
        try
        {
            // A JSON null raises ContentException here, while two keys that normalize alike make
            // ToDictionary throw an ArgumentException, which the catch below does not handle.
            return new KeywordGlossary((JsonSerializer.Deserialize(json, KeywordJsonContext.Default.DictionaryStringString)
                    ?? throw new ContentException("empty keyword reminders"))
                .ToDictionary(entry => Keywords.Normalize(entry.Key), entry => entry.Value, StringComparer.Ordinal));
        }
        catch(JsonException error)
        {
            // Only JSON syntax errors are rewrapped, keeping the parser's message.
            throw new ContentException($"invalid keyword reminders json: {error.Message}");
        }
    }

    /// <summary>
    /// The text is looked up by family, but the shown name comes from the keyword as given.
    /// </summary>
    public KeywordReminder? Find(string keyword) => _texts.TryGetValue(Keywords.Family(keyword), out var text)
        ? new KeywordReminder(Keywords.Display(keyword), text)
        : null;

    /// <summary>
    /// A family with one distinct keyword keeps that keyword's own name, while several variants
    /// fall back to the family key so they share one reminder; repeats by name are then dropped.
    /// </summary>
    public IReadOnlyList<KeywordReminder> For(IEnumerable<string> keywords) =>
        keywords.Distinct(StringComparer.Ordinal).GroupBy(Keywords.Family, StringComparer.Ordinal)
            .Select(group => group.Count() == 1 ? Find(group.First()) : Find(group.Key))
            .OfType<KeywordReminder>().DistinctBy(reminder => reminder.Name).ToList();

    public static IEnumerable<string> MentionedIn(CardDefinition card)
    {
        foreach (var keyword in card.Keywords) yield return keyword;
        foreach (var ability in card.Abilities)
        {
            // Absent optional targets, affects or triggers give nulls, which OfType<CardFilter>
            // discards.
            foreach (var filter in ability.Targets.Select(target => target.Filter).Append(ability.XTargets?.Filter)
                .Append(ability.AnyNumberTargets?.Filter).Append(ability.Affects).Append(ability.Trigger?.Of.Filter).Append(ability.Trigger?.By).OfType<CardFilter>())
                foreach (var keyword in filter.Keywords) yield return keyword;
            foreach (var effect in ability.Effects) foreach (var keyword in Mentioned(effect)) yield return keyword;
        }
        // Tokens are searched recursively, so keywords of tokens that make tokens are included
        // too.
        foreach (var keyword in card.Tokens.SelectMany(MentionedIn)) yield return keyword;
    }

    /// <summary>
    /// Only keyword adds, keyword removals and regeneration yield keywords; other effects yield
    /// none.
    /// </summary>
    private static IEnumerable<string> Mentioned(EffectDefinition effect) => effect switch
    {
        EffectDefinition<ContinuousParameters<IReadOnlyList<string>>> {Kind: EffectKind.AddKeyword} add => add.Parameters.Change,
        EffectDefinition<ContinuousParameters<string>> {Kind: EffectKind.RemoveKeyword} remove => [remove.Parameters.Change],
        {Kind: EffectKind.Regenerate} => ["regenerate"],
        _ => [],
    };
}
