using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Rather than pay a spell's mana cost, its controller may pay this instead.
/// <c>cost=mana_value</c> asks for generic mana equal to the spell's mana value.
/// </summary>
public sealed class GrantAlternativeCostEffect : Effect<GrantAlternativeCostEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.GrantAlternativeCost;
    public override bool CanBeStatic => true;
    public override bool IsPlayerRule => true;

    private const string ManaValueWord = "mana_value";

    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        string who = parameters.Text("who", "you");
        bool anyPlayer = who switch
        {
            "you" => false,
            "any" => true,
            _ => throw new FormatException($"grant_alternative_cost is for you or any player, not '{who}'"),
        };

        string costText = parameters.Text("cost", string.Empty);
        // "mana_value" is checked before ParseCost so it is never parsed as a cost. It keeps
        // AbilityCost.None, and CostFor builds the real cost from each spell.
        if (costText == ManaValueWord)
            return new Parameters(AbilityCost.None, parameters.Filter("filter", "card"), anyPlayer, true);
        AbilityCost cost = CardScriptParser.ParseCost(costText);
        if (!cost.IsEmpty)
            return new Parameters(cost, parameters.Filter("filter", "card"), anyPlayer);
        // This is reached when the parsed cost is empty, so a grant with a missing or empty cost=
        // never loads.
        throw new FormatException("grant_alternative_cost needs cost=");
    }

    /// <summary>
    /// The cost this grant asks of a particular spell. A mana value cost becomes generic mana
    /// equal to that spell's mana value with {X} removed.
    /// </summary>
    public static AbilityCost CostFor(Parameters parameters, CardDefinition spell)
        => parameters.IsManaValue
            ? AbilityCost.None with { Mana = ManaCost.Parse($"{{{spell.ManaCost.WithoutX().ManaValue}}}") }
            : parameters.Cost;

    public override string Describe(Parameters parameters, EffectText text)
    {
        string controller = parameters.AnyPlayer ? "its controller" : "you";
        // A mana value grant holds AbilityCost.None, so it is described here before Cost.ToString
        // is used below.
        if (parameters.IsManaValue)
            return $"{controller} may pay {{X}} rather than pay the mana cost for " +
                   $"{parameters.Filter.DescribePlural()} spells {controller} cast, where X is that spell's mana value";
        string cost = parameters.Cost.ToString();
        // Only the first letter is lowercased so the cost text reads mid-sentence after "may". For
        // example, "Sacrifice a creature" becomes "sacrifice a creature".
        string paid = char.ToLowerInvariant(cost[0]) + cost[1..];
        return $"rather than pay the mana cost for {FilterPhrase.Article(parameters.Filter.Describe())} spell, {controller} may {paid}";
    }

    public sealed record Parameters(
        AbilityCost Cost,
        CardFilter Filter,
        bool AnyPlayer,
        bool IsManaValue = false);
}
