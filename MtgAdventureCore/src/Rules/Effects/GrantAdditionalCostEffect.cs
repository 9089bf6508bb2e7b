using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// As an additional cost to cast spells matching a filter, you may pay this any number of
/// times. With a counter kind given, the spell enters with that many additional counters of
/// that kind.
/// </summary>
public sealed class GrantAdditionalCostEffect : Effect<GrantAdditionalCostEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.GrantAdditionalCost;
    public override bool CanBeStatic => true;
    public override bool IsPlayerRule => true;

    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        // mana defaults to empty, so a script without mana= lands on the FormatException below.
        ManaCost mana = parameters.Mana("mana", string.Empty);
        if (!mana.IsEmpty) return new Parameters(mana, parameters.Filter("filter", "card"), parameters.OptionalText("counter"));
        throw new FormatException("grant_additional_cost needs mana=");
    }

    /// <summary>The engine-side cost this grant contributes to a spell's casting.</summary>
    public static AdditionalCost CostOf(Parameters parameters)
        => new(parameters.Mana, true) { EnteringCounter = parameters.Counter };

    public override string Describe(Parameters parameters, EffectText text)
    {
        // Without a counter kind the sentence ends at "any number of times". With one, it adds the
        // counter clause; for example, counter "+1/+1" gives "...enters with that many additional
        // +1/+1 counters on it".
        string each = parameters.Counter is { } counter
            ? $". If you do, that {parameters.Filter.Describe()} enters with that many additional {counter} counters on it"
            : string.Empty;
        return $"as an additional cost to cast {parameters.Filter.Describe()} spells, you may pay {parameters.Mana} any number of times{each}";
    }

    public sealed record Parameters(ManaCost Mana, CardFilter Filter, string? Counter);
}
