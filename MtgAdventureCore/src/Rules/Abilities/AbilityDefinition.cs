using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Abilities;

/// <summary>One ability of a card, as its script reads: its kind, cost, targets and effects in order.</summary>
public sealed class AbilityDefinition
{
    public AbilityKind Kind { get; init; }
    /// <summary>The word the script gave the ability ("spell", "upkeep", "vanishing").</summary>
    public string Label { get; init; } = string.Empty;
    /// <summary>The script the ability was read from.</summary>
    public string Script { get; init; } = string.Empty;
    public AbilityCost Cost { get; init; } = AbilityCost.None;
    public ActivationLimits Limits { get; init; }
    public IReadOnlyList<EffectDefinition> Effects { get; init; } = [];
    public IReadOnlyList<AbilityDefinition> Modes { get; init; } = [];
    public IReadOnlyList<TargetSpec> Targets { get; init; } = [];
    public TargetSpec? XTargets { get; init; }
    public TargetSpec? AnyNumberTargets { get; init; }
    public CardFilter? Affects { get; init; }
    public AbilityTrigger? Trigger { get; init; }

    /// <summary>The first target, or null for an ability without one.</summary>
    public TargetSpec? Target => Targets.Count > 0 ? Targets[0] : null;

    /// <summary>Whether an effect hurts the ability's target, or, without a target, is harmful at all.</summary>
    public bool IsHarmful => Target is { } target ? Effects.Any(effect => effect.IsHarmfulTo(target)) : Effects.Any(effect => effect.Effect.IsHarmful);

    /// <summary>
    /// Whether an aura with this enchant ability harms what it enchants: a static sibling with an effect
    /// harmful to the enchanted target.
    /// </summary>
    public bool IsHarmfulAura(IReadOnlyList<AbilityDefinition> siblings) =>
        Target is { } enchanted && siblings.Where(sibling => sibling.Kind == AbilityKind.Static)
            .SelectMany(sibling => sibling.Effects).Any(effect => effect.IsHarmfulTo(enchanted));

    /// <summary>Whether an effect kind adds mana.</summary>
    public static bool IsManaEffect(EffectKind kind) => kind is EffectKind.AddMana or EffectKind.AddManaAnyColor
        or EffectKind.AddManaOfLand or EffectKind.AddManaOfUntappedLand or EffectKind.AddManaOfChosenColor
        or EffectKind.AddManaOfOneColor or EffectKind.AddManaCombination or EffectKind.AddManaOfCost
        or EffectKind.AddManaOfMilledSymbols or EffectKind.AddNotedMana;
}

/// <summary>What an ability may target: "target creature", "target player", "target spell".</summary>
public sealed record TargetSpec(TargetKind Kind, Zone Zone = Zone.Battlefield, CardFilter? Filter = null)
{
    public string Describe() => Kind switch
    {
        TargetKind.Player => "player",
        TargetKind.Opponent => "opponent",
        TargetKind.Any => "any target",
        _ when Zone == Zone.Stack => Filter is { IsCard: false } filter ? filter.Describe() + " spell" : "spell",
        _ => Filter?.Describe() ?? "permanent",
    };
}

/// <summary>When a triggered ability triggers: the event, whose it is, and what caused it.</summary>
public sealed record AbilityTrigger(TriggerEvent Event, Reference Of, CardFilter? By = null);

/// <summary>The cost of activating an ability: mana, tapping, life, sacrificing or discarding.</summary>
public sealed record AbilityCost
{
    public static readonly AbilityCost None = new();

    public ManaCost Mana { get; init; } = ManaCost.Empty;
    public bool Tap { get; init; }
    public int Life { get; init; }
    public bool SacrificesSelf { get; init; }
    public CardFilter? Sacrifice { get; init; }
    public CardFilter? Discard { get; init; }

    public bool IsEmpty => Mana.IsEmpty && !Tap && Life == 0 && !SacrificesSelf && Sacrifice is null && Discard is null;

    /// <summary>"{T}, Pay {2}{W}, Sacrifice a creature".</summary>
    public override string ToString()
    {
        var parts = new List<string>();
        if (Tap)
            parts.Add("{T}");
        if (!Mana.IsEmpty)
            parts.Add("Pay " + Mana);
        if (Life > 0)
            parts.Add($"Pay {Life} life");
        if (SacrificesSelf)
            parts.Add("Sacrifice this");
        if (Sacrifice is not null)
            parts.Add("Sacrifice " + FilterPhrase.Article(Sacrifice.Describe()));
        if (Discard is not null)
            parts.Add("Discard " + FilterPhrase.Article(Discard.Describe()));
        return string.Join(", ", parts);
    }
}

/// <summary>A cost added to casting a spell; <paramref name="IsRepeatable"/> when it may be paid any number of times.</summary>
public sealed record AdditionalCost(ManaCost Mana, bool IsRepeatable)
{
    /// <summary>The counter the spell enters with for each payment.</summary>
    public string? EnteringCounter { get; init; }
}

public static class KeywordAbilities
{
    public const string VanishingName = "vanishing";
    public const string TimeCounterName = "time";
}
