using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Rules.Views;

/// <summary>
/// Plain-English pieces for rules text. <paramref name="target"/> names what "target" means in the
/// ability being described (a player unless given); <paramref name="isStatic"/> is true for a static
/// ability ("have" rather than "gain").
/// </summary>
public sealed class EffectText(TargetSpec? target = null, bool isStatic = false)
{
    /// <summary>Text for a one-shot ability that targets a player.</summary>
    public static readonly EffectText Plain = new();

    public bool IsStatic => isStatic;

    /// <summary>"you", "target creature", "each opponent", "creatures you control".</summary>
    public string Who(Reference reference) => reference.Kind switch
    {
        ReferenceKind.You => "you",
        ReferenceKind.Self => "this",
        ReferenceKind.ThisCard => "this card",
        ReferenceKind.Target when reference.TargetIndex > 0 => "the " + Ordinal(reference.TargetIndex + 1) + " target",
        ReferenceKind.Target => "target " + (target?.Describe() ?? "player"),
        ReferenceKind.Targets => "the targets",
        ReferenceKind.Chosen => "the chosen ones",
        ReferenceKind.Attached => "the permanent this is attached to",
        ReferenceKind.Owner => "its owner",
        ReferenceKind.Matching when reference.Filter is { } filter => filter.DescribePlural(),
        var kind => Words(ScriptWords<ReferenceKind>.Word(kind)),
    };

    /// <summary>The subject and its verb: "you draw", "each player draws", "creatures get"; null for no verb.</summary>
    public string? Does(Reference reference, string verb)
    {
        if (string.IsNullOrWhiteSpace(verb))
            return null;
        var who = Who(reference);
        return who + " " + (who == "you" || IsPlural(reference) ? verb : ThirdPerson(verb));
    }

    /// <summary>The subject and a rule it has: "target creature can't block".</summary>
    public string Says(Reference reference, string rule) => Who(reference) + " " + rule;

    public string Amount(ValueExpression? amount) => amount?.Describe() ?? "any amount";

    /// <summary>"+2", "-1", "+X".</summary>
    public string Signed(ValueExpression amount) => amount.Constant is { } value
        ? (value < 0 ? "-" : "+") + Math.Abs(value)
        : "+" + Amount(amount);

    /// <summary>"a card", "two cards", "X cards".</summary>
    public string Cards(ValueExpression amount) => amount.Constant switch
    {
        1 => "a card",
        { } count => ValueWords.Spelled(count) + " cards",
        null => Amount(amount) + " cards",
    };

    /// <summary>"first_strike" reads "first strike".</summary>
    public static string Keyword(string keyword) => Keywords.Display(keyword).ToLowerInvariant();

    /// <summary>"a", "a and b", "a, b and c".</summary>
    public static string List(IEnumerable<string> items)
    {
        var all = items.ToList();
        return all.Count <= 1 ? string.Concat(all) : string.Join(", ", all[..^1]) + " and " + all[^1];
    }

    /// <summary>A script word in words: "each_opponent" reads "each opponent".</summary>
    public static string Words(string word) => word.Replace('_', ' ');

    /// <summary>A rule's script word as a phrase: "cant_cycle" reads "can't cycle".</summary>
    public static string Rule(string word) => string.Join(' ', Words(word).Split(' ').Select(part => part switch
    {
        "cant" => "can't",
        "doesnt" => "doesn't",
        "dont" => "don't",
        "isnt" => "isn't",
        _ => part,
    }));

    private static bool IsPlural(Reference reference) =>
        reference.Kind is ReferenceKind.Matching or ReferenceKind.Targets or ReferenceKind.Chosen
        || ScriptWords<ReferenceKind>.Word(reference.Kind) is var word
            && (word.StartsWith("players_", StringComparison.Ordinal) || word.StartsWith("controllers_", StringComparison.Ordinal)
                || word.EndsWith("_cards", StringComparison.Ordinal) || word.StartsWith("remembered", StringComparison.Ordinal));

    /// <summary>The first word of a verb phrase for "he/she/it": "draw" reads "draws", "may" stays.</summary>
    private static string ThirdPerson(string verb)
    {
        var space = verb.IndexOf(' ');
        var first = space < 0 ? verb : verb[..space];
        var rest = space < 0 ? string.Empty : verb[space..];
        var conjugated = first switch
        {
            "may" or "can't" or "can" or "must" or "is" or "has" => first,
            "have" => "has",
            "are" => "is",
            _ when first.EndsWith('y') && first.Length > 1 && !"aeiou".Contains(first[^2]) => first[..^1] + "ies",
            _ when first.EndsWith('s') || first.EndsWith('x') || first.EndsWith("ch") || first.EndsWith("sh") || first.EndsWith('o') => first + "es",
            _ => first + "s",
        };
        return conjugated + rest;
    }

    private static string Ordinal(int number) => number switch
    {
        2 => "second",
        3 => "third",
        _ => number + "th",
    };
}

/// <summary>Numbers in words.</summary>
public static class ValueWords
{
    private static readonly string[] Small =
    [
        "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten",
        "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen", "twenty",
    ];

    /// <summary>0 to 20 spelled out ("four"); other numbers as digits.</summary>
    public static string Spelled(int number) => number >= 0 && number < Small.Length ? Small[number] : number.ToString();
}
