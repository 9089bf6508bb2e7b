/*
 * Turns the text after a script verb into typed values that effect classes read. Parse splits the
 * text once into keyed values and bare flags; each reader then looks up one key and converts its
 * text through Reference, ValueExpression, CardFilter, ManaCost or ScriptWords, using the fallback
 * when the key is missing. Bad text in a key that is present throws rather than falling back.
 * ScriptWords maps enum members to their snake_case words both ways, and effect verbs use the same
 * words.
 */
using System.Globalization;
using System.Text;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// The words after a script verb: <c>key=value</c> pairs and bare flags, such as
/// <c>who=each_opponent amount=2 may_stop</c>. Each reader takes a fallback for a missing key.
/// </summary>
public sealed class ScriptParameters
{
    private readonly Dictionary<string, string> _values = new(StringComparer.Ordinal);
    private readonly HashSet<string> _flags = new(StringComparer.Ordinal);

    /// <summary>Reads words separated by spaces; a later value for the same key wins.</summary>
    public static ScriptParameters Parse(string text)
    {
        var parameters = new ScriptParameters();
        foreach (var word in text.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // The first '=' splits, so "a=b=c" stores "b=c" under "a". A word with no '=' or with
            // '=' first, such as "=x", becomes a flag.
            var equals = word.IndexOf('=');
            if (equals > 0)
                parameters._values[word[..equals]] = word[(equals + 1)..];
            else
                parameters._flags.Add(word);
        }
        return parameters;
    }

    public bool Has(string key) => _values.ContainsKey(key) || _flags.Contains(key);

    /// <summary>A bare flag, or a value of true or yes.</summary>
    public bool Flag(string key) => _flags.Contains(key) || _values.GetValueOrDefault(key) is "true" or "yes";

    public string Text(string key, string fallback) => _values.GetValueOrDefault(key, fallback);

    public string? OptionalText(string key) => _values.GetValueOrDefault(key);

    /// <summary>
    /// AllowLeadingSign accepts "-2" and "+3", but rejects spaces and group separators, and
    /// out-of-range numbers throw.
    /// </summary>
    public int Number(string key, int fallback) =>
        _values.TryGetValue(key, out var value) ? int.Parse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture) : fallback;

    public Reference Reference(string key, string fallback) => Filters.Reference.Parse(Text(key, fallback));

    public Reference? OptionalReference(string key) => OptionalText(key) is { } value ? Filters.Reference.Parse(value) : null;

    public ValueExpression Value(string key, string fallback) => ValueExpression.Parse(Text(key, fallback));

    public ValueExpression? OptionalValue(string key) => OptionalText(key) is { } value ? ValueExpression.Parse(value) : null;

    public CardFilter Filter(string key, string fallback) => CardFilter.Parse(Text(key, fallback));

    public CardFilter? OptionalFilter(string key) => OptionalText(key) is { } value ? CardFilter.Parse(value) : null;

    /// <summary>A comma-separated list; empty when the key is missing.</summary>
    public IReadOnlyList<string> List(string key) =>
        OptionalText(key)?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) ?? [];

    public ManaCost Mana(string key, string fallback) => ManaCost.Parse(Text(key, fallback));

    /// <summary>One color letter (W, U, B, R, G or C).</summary>
    public ManaColor Color(string key, string fallbackLetter)
    {
        var letter = Text(key, fallbackLetter);
        return letter.Length == 1 && ManaColorExtensions.TryParseLetter(letter[0], out var color)
            ? color
            : throw new FormatException($"{key}={letter} is not a mana color letter");
    }

    /// <summary>
    /// A missing key returns the fallback, but an unknown word throws FormatException from
    /// ScriptWords.Parse.
    /// </summary>
    public T Word<T>(string key, T fallback) where T : struct, Enum =>
        OptionalText(key) is { } word ? ScriptWords<T>.Parse(word) : fallback;
}

/// <summary>Enum members as script words: the snake_case of their names ("each_opponent").</summary>
public static class ScriptWords<T> where T : struct, Enum
{
    /// <summary>
    /// Built once for each enum type, keyed by the snake word of every member name.
    /// </summary>
    private static readonly Dictionary<string, T> Values =
        Enum.GetNames<T>().ToDictionary(Snake, Enum.Parse<T>, StringComparer.Ordinal);

    public static string Word(T value) => Snake(value.ToString());

    public static bool TryParse(string word, out T value) => Values.TryGetValue(word, out value);

    public static T Parse(string word) =>
        TryParse(word, out var value) ? value : throw new FormatException($"'{word}' is not a {typeof(T).Name} word");

    private static string Snake(string name)
    {
        var word = new StringBuilder();
        for (var index = 0; index < name.Length; index++)
        {
            // An underscore goes before a capital that follows a lowercase letter or digit, or
            // that begins a new word after a run of capitals. For example, "EachOpponent" gives
            // "each_opponent", "XYValue" gives "xy_value", and "Add2Mana" gives "add2_mana".
            if (char.IsUpper(name[index]) && index > 0 && (char.IsLower(name[index - 1])
                || char.IsDigit(name[index - 1]) || index + 1 < name.Length && char.IsLower(name[index + 1])))
                word.Append('_');
            word.Append(char.ToLowerInvariant(name[index]));
        }
        return word.ToString();
    }
}
