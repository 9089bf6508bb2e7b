using System.Globalization;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Abilities;

/// <summary>
/// The words that start an ability script: an ability kind ("spell", "static") or a trigger event
/// ("upkeep", "end_step"). Any other word is a keyword the ability is granted by.
/// </summary>
public sealed class AbilityVocabulary
{
    public AbilityKind KindOf(string head, out TriggerEvent? trigger)
    {
        trigger = ScriptWords<TriggerEvent>.TryParse(head, out var @event) ? @event : null;
        if (trigger is not null)
            return AbilityKind.Triggered;
        return ScriptWords<AbilityKind>.TryParse(head, out var kind) ? kind : AbilityKind.Granted;
    }

    /// <summary>A target word: "player", "opponent", "any", "spell", or filter text for an object.</summary>
    public TargetSpec Target(string text)
    {
        switch (text)
        {
            case "player":
                return new(TargetKind.Player);
            case "opponent":
                return new(TargetKind.Opponent);
            case "any":
                return new(TargetKind.Any);
            case "spell":
                return new(TargetKind.Object, Zone.Stack);
            case var spell when spell.EndsWith("_spell", StringComparison.Ordinal):
                return new(TargetKind.Object, Zone.Stack, CardFilter.Parse(spell[..^"_spell".Length]));
        }
        var filter = CardFilter.Parse(text);
        return new(TargetKind.Object, filter.Zone ?? Zone.Battlefield, filter);
    }
}

/// <summary>
/// Reads an ability script: "HEAD: CLAUSE; CLAUSE…". The head names the ability's kind or trigger
/// event; a clause is an effect ("draw amount=2"), a target ("target creature") or a cost
/// ("cost {1}{R},tap"). Clauses that are none of these stay only in <see cref="AbilityDefinition.Script"/>.
/// </summary>
public sealed class AbilityParser(AbilityVocabulary vocabulary)
{
    private readonly EffectParser _effects = new(new EffectVocabulary(vocabulary));

    public AbilityDefinition ParseSchool(string script)
    {
        var colon = script.IndexOf(':');
        var head = colon < 0 ? "spell" : script[..colon].Trim();
        var body = colon < 0 ? script : script[(colon + 1)..];
        var kind = vocabulary.KindOf(head, out var trigger);
        var targets = new List<TargetSpec>();
        var cost = AbilityCost.None;
        var effects = new List<EffectDefinition>();
        foreach (var clause in body.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var words = clause.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words is ["target", var target])
                targets.Add(vocabulary.Target(target.Trim()));
            else if (words is ["cost", var paid])
                cost = CardScriptParser.ParseCost(paid);
            else if (_effects.TryParse(clause) is { } effect)
                effects.Add(effect);
        }
        return new AbilityDefinition
        {
            Kind = kind,
            Label = head,
            Script = script,
            Cost = cost,
            Effects = effects,
            Targets = targets,
            Trigger = trigger is { } @event ? new AbilityTrigger(@event, new Reference(ReferenceKind.Self)) : null,
        };
    }
}

/// <summary>Reads the parts of card scripts.</summary>
public static class CardScriptParser
{
    /// <summary>
    /// A cost: comma-separated parts, each mana symbols ("{2}{W}"), "tap", "life:N", "sacrifice"
    /// (this), "sacrifice:FILTER" or "discard:FILTER". Empty text is no cost.
    /// </summary>
    public static AbilityCost ParseCost(string text) => text
        .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
        .Aggregate(AbilityCost.None, (cost, part) => part.Split(':', 2) switch
        {
            ["tap"] or ["{T}"] => cost with { Tap = true },
            ["sacrifice"] => cost with { SacrificesSelf = true },
            ["sacrifice", var filter] => cost with { Sacrifice = CardFilter.Parse(filter) },
            ["discard", var filter] => cost with { Discard = CardFilter.Parse(filter) },
            ["life", var life] => cost with { Life = int.Parse(life, CultureInfo.InvariantCulture) },
            _ when part.StartsWith('{') => cost with { Mana = ManaCost.Parse(cost.Mana + part) },
            _ => throw new FormatException($"'{part}' is not a cost"),
        });
}
