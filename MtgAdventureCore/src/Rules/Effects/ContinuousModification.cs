using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>One change a continuous effect makes in its layer (CR 613).</summary>
public sealed record ContinuousModification
{
    public ContinuousModification(EffectLayer layer, int powerDelta = 0, int toughnessDelta = 0,
        int? setPower = null, int? setToughness = null)
    {
        Layer = layer;
        PowerDelta = powerDelta;
        ToughnessDelta = toughnessDelta;
        SetPower = setPower;
        SetToughness = setToughness;
    }

    public ContinuousModification(EffectLayer layer, IReadOnlyList<string> keywords)
        : this(layer) => Keywords = keywords;

    public EffectLayer Layer { get; }
    public int PowerDelta { get; }
    public int ToughnessDelta { get; }
    public int? SetPower { get; }
    public int? SetToughness { get; }
    public IReadOnlyList<string> Keywords { get; } = [];
    public IReadOnlyList<string> RemoveKeywords { get; init; } = [];
    public bool RemovesAllAbilities { get; init; }
    public bool AddsProtectionFromOwnColors { get; init; }
    public IReadOnlyList<string> AddSubtypes { get; init; } = [];
    public string? SetCreatureType { get; init; }
    public ManaColors? SetColors { get; init; }
    public int? SetController { get; init; }
    public IReadOnlyList<RuleGrant> AddRules { get; init; } = [];
}

/// <summary>A rule a permanent has, such as "can't block" (<see cref="RuleKind"/>).</summary>
public sealed record RuleGrant(RuleKind Kind, CardFilter? Filter, int Amount)
{
    /// <summary>The amount when it is only known where the rule applies.</summary>
    public ValueExpression? AmountValue { get; init; }
    public string? CounterKind { get; init; }
    /// <summary>The object the rule is about ("the creature that granted it"), once applied.</summary>
    public int? OriginId { get; init; }
    public bool IsOriginThatObject { get; set; }
    public bool IsOriginSecondTarget { get; set; }

    /// <summary>Prevention rules are sentences of their own, with the subject inside them.</summary>
    public bool IsStatement => Kind is RuleKind.PreventAllDamage or RuleKind.PreventDamageFrom
        or RuleKind.PreventCombatDamageFrom or RuleKind.DamageToItCantBePrevented or RuleKind.DamageFromItCantBePrevented;

    /// <summary>"can't block creatures with flying", or for a statement the sentence about the subject.</summary>
    public string Describe(string? subject = null)
    {
        var who = subject ?? "it";
        var rule = Kind switch
        {
            RuleKind.PreventAllDamage => $"prevent all damage that would be dealt to {who}",
            RuleKind.PreventDamageFrom => $"prevent all damage that would be dealt by {who}",
            RuleKind.PreventCombatDamageFrom => $"prevent all combat damage that would be dealt by {who}",
            RuleKind.DamageToItCantBePrevented => $"damage that would be dealt to {who} can't be prevented",
            RuleKind.DamageFromItCantBePrevented => $"damage that would be dealt by {who} can't be prevented",
            _ => Views.EffectText.Words(ScriptWords<RuleKind>.Word(Kind)).Replace("cant", "can't").Replace("doesnt", "doesn't"),
        };
        if (Filter is not null)
            rule += " " + Filter.DescribePlural();
        return Amount != 0 ? $"{rule} ({Amount})" : rule;
    }
}

/// <summary>What a copy keeps or adds beside the copied values.</summary>
public sealed record CopyExceptions(bool KeepsName, IReadOnlyList<string> Supertypes, IReadOnlyList<string> GrantedNames);
