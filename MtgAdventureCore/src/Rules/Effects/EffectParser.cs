using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>The effect verbs a script may use: those of <see cref="EffectRegistry"/>.</summary>
public sealed class EffectVocabulary(AbilityVocabulary abilities)
{
    public AbilityVocabulary Abilities => abilities;

    public Effect? Find(string verb) => EffectRegistry.Find(verb);
}

/// <summary>
/// Reads effect clauses. A clause is a verb followed by its parameters ("mill who=target amount=2");
/// clauses are separated by ';'. A clause whose first word is no effect verb is not an effect and is
/// passed over.
/// </summary>
public sealed class EffectParser(EffectVocabulary vocabulary)
{
    public EffectVocabulary Vocabulary => vocabulary;

    /// <summary>The effect of one clause, or null when its first word is no effect verb.</summary>
    public EffectDefinition? TryParse(string clause)
    {
        var words = clause.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        return words.Length > 0 && vocabulary.Find(words[0]) is { } effect
            ? effect.Read(ScriptParameters.Parse(words.Length > 1 ? words[1] : string.Empty))
            : null;
    }

    /// <summary>Every effect of a script's clauses, in order.</summary>
    public IReadOnlyList<EffectDefinition> ParseAll(string script) =>
        [.. script.Split(';').Select(TryParse).OfType<EffectDefinition>()];

    /// <summary>The script's first effect; a script with none throws <see cref="FormatException"/>.</summary>
    public EffectDefinition ParseSchool(string script) =>
        ParseAll(script).FirstOrDefault() ?? throw new FormatException($"no effect verb in '{script}'");
}

/// <summary>The amplify amounts a reveal can be worth, and the key the chosen one is kept under.</summary>
public static class AmplifyAmounts
{
    public const string AmountKey = "amplify_amount";

    public static IEnumerable<int> Amounts => [1, 2, 3];
}

/// <summary>
/// The entry choices of cards about to enter the battlefield. No entry choice is modelled (the
/// ChooseOnEntry effect is a stand-in), so no question is asked and no card has an answer.
/// </summary>
public static class EntryChoices
{
    /// <summary>Each card's entry choice by id, or null while a question is pending.</summary>
    public static IReadOnlyDictionary<int, (GameObject? Source, int? Choice)>? Answer(EffectContext context,
        IReadOnlyList<(GameObject Card, int Chooser)> cards, EffectProgress progress, int firstAnswer) =>
        new Dictionary<int, (GameObject? Source, int? Choice)>();
}
