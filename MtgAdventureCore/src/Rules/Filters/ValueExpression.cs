using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Filters;

/// <summary>
/// A number in a script: a constant ("3", "-2"), "x", "amount" (the amount the effect or event
/// carries), "chosen_number", "domain", "count:FILTER", "count_of:REFERENCE",
/// "power:REFERENCE" (also toughness and mana_value), "counters:KIND:REFERENCE" or
/// "life:REFERENCE" (also hand_size and poison).
/// </summary>
public sealed class ValueExpression
{
    private readonly string _word;
    private readonly Reference? _reference;
    private readonly CardFilter? _filter;
    private readonly string? _counter;

    private ValueExpression(string word, int? constant = null, Reference? reference = null, CardFilter? filter = null,
        string? counter = null)
    {
        _word = word;
        Constant = constant;
        _reference = reference;
        _filter = filter;
        _counter = counter;
    }

    /// <summary>The value when it is a plain number, otherwise null.</summary>
    public int? Constant { get; }

    public static ValueExpression Parse(string text)
    {
        var trimmed = text.Trim();
        if (int.TryParse(trimmed, out var constant))
            return new("constant", constant);
        var parts = trimmed.Split(':', 2);
        return parts switch
        {
            ["x" or "amount" or "chosen_number" or "domain"] => new(parts[0]),
            ["count", var filter] => new("count", filter: CardFilter.Parse(filter)),
            ["count_of" or "power" or "toughness" or "mana_value" or "life" or "hand_size" or "poison", var reference] =>
                new(parts[0], reference: Reference.Parse(reference)),
            ["counters", var counted] when counted.Split(':', 2) is [var kind, var reference] =>
                new("counters", reference: Reference.Parse(reference), counter: kind),
            _ => throw new FormatException($"'{text}' is not a value"),
        };
    }

    public int Evaluate(ValueContext context) => _word switch
    {
        "constant" => Constant!.Value,
        "x" => context.X,
        "amount" => context.Amount,
        "chosen_number" => context.ChosenNumber,
        "domain" => Domain(context),
        "count" => context.State.Objects.Values.Count(item => _filter!.Matches(context.FilterContext(), item)),
        "count_of" => context.Objects(_reference!).Count() + context.Players(_reference!).Count(),
        "life" => context.Players(_reference!).Sum(seat => context.State.Player(seat).Life),
        "hand_size" => context.Players(_reference!).Sum(seat => context.State.Player(seat).Hand.Count),
        "poison" => context.Players(_reference!).Sum(seat => context.State.Player(seat).Poison),
        "counters" => context.Objects(_reference!).FirstOrDefault()?.Counters.GetValueOrDefault(_counter!) ?? 0,
        _ => context.Objects(_reference!).FirstOrDefault() is { } item ? Stat(context.Engine.CharacteristicsOf(item)) : 0,
    };

    private int Stat(Characteristics traits) => _word switch
    {
        "power" => traits.Power ?? 0,
        "toughness" => traits.Toughness ?? 0,
        _ => traits.ManaValue,
    };

    /// <summary>The number of basic land types among the lands the controller controls.</summary>
    private static int Domain(ValueContext context) => context.State.Battlefield
        .Select(id => context.Engine.CharacteristicsOf(context.State.Objects[id]))
        .Where(traits => traits.Controller == context.Controller && traits.Types.HasAny(CardTypes.Land))
        .SelectMany(traits => traits.Subtypes)
        .Where(subtype => BasicLandTypes.ColorOf(subtype) is not null)
        .Distinct(StringComparer.OrdinalIgnoreCase)
        .Count();

    /// <summary>The value in words, for rules text: "3", "X", "the number of creatures".</summary>
    public string Describe() => _word switch
    {
        "constant" => Constant!.Value.ToString(),
        "x" => "X",
        "amount" => "that much",
        "chosen_number" => "the chosen number",
        "domain" => "the number of basic land types among lands you control",
        "count" => "the number of " + _filter!.DescribePlural(),
        "counters" => $"the number of {_counter} counters on " + Views.EffectText.Plain.Who(_reference!),
        "count_of" => "the number of " + Views.EffectText.Plain.Who(_reference!),
        _ => $"{Views.EffectText.Plain.Who(_reference!)}'s {_word.Replace('_', ' ')}",
    };
}

/// <summary>A condition on a player, such as "life<=5" or "hand_size>0".</summary>
public sealed record Condition(PlayerStat Stat, string Comparison, ValueExpression Amount)
{
    private static readonly string[] Comparisons = ["<=", ">=", "<", ">", "="];

    public static Condition Parse(string text)
    {
        foreach (var comparison in Comparisons)
        {
            var at = text.IndexOf(comparison, StringComparison.Ordinal);
            if (at > 0)
                return new(ScriptWords<PlayerStat>.Parse(text[..at].Trim()), comparison,
                    ValueExpression.Parse(text[(at + comparison.Length)..]));
        }
        throw new FormatException($"'{text}' is not a condition");
    }
}
