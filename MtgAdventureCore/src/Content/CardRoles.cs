using System.Collections.Frozen;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Content;

/// <summary>
/// <para>
/// The jobs a card does for a deck, derived from what its text does rather than from what a deck list
/// says it does.
/// </para>
///
/// <para>
/// The answer comes out of the same <c>AbilityDefinition</c>s the interpreter dispatches on, so a card
/// can be judged without being in any pool.
/// </para>
/// </summary>
public static class CardRoles
{
    /// <summary>
    /// What a card's text makes it a candidate for, computed from
    /// <see cref="CardDefinition.Abilities"/>.
    ///
    /// <para>
    /// Over every ability and every one of its modes, because kicker and modality are the same question
    /// at a different level of granularity.
    /// </para>
    /// </summary>
    public static CardRole Of(CardDefinition card)
    {
        // Lands are tested once for the whole card, since a land's own mana ability is not ramp
        // while the same ability on a nonland card is.
        var isLand = (card.Types & CardTypes.Land) != 0;
        // Each ability is judged alongside its modes, and the roles of all of them are unioned, so
        // a single qualifying mode is enough to give the card that role.
        return card.Abilities.SelectMany(ability => ability.Modes.Prepend(ability))
            .Aggregate(CardRole.None, (roles, ability) => roles | Of(ability, card.Abilities, isLand));
    }

    /// <summary>
    /// The full sibling list is passed in because an aura's role depends on the static abilities it
    /// sits next to, not on its enchant ability alone.
    /// </summary>
    private static CardRole Of(AbilityDefinition ability, IReadOnlyList<AbilityDefinition> siblings, bool isLand)
    {
        if (ability.Kind == AbilityKind.Mana)
            return isLand ? CardRole.None : CardRole.Ramp;

        if (ability.Kind == AbilityKind.Enchant)
        {
            // An aura that cannot enchant a creature on the battlefield plays no role here, even
            // when its siblings pump or harm.
            if (ability.Target is not { Zone: Zone.Battlefield, Filter.RequiredTypes: var types } || (types & CardTypes.Creature) == 0)
                return CardRole.None;

            // Harm is checked before pump, so an aura that both harms and has a pumping sibling
            // counts only as removal.
            if (ability.IsHarmfulAura(siblings))
                return CardRole.CreatureRemoval;

            // Any other creature aura pumps only when one of its static siblings does.
            return siblings.Where(sibling => sibling.Kind == AbilityKind.Static).SelectMany(sibling => sibling.Effects).Any(IsPump)
                ? CardRole.Pump
                : CardRole.None;
        }

        // Land fetching is judged over the whole ability: it needs a land search in the library
        // and also a move to the battlefield among the same effects.
        var role = FetchesLand(ability) ? CardRole.Ramp : CardRole.None;

        // A targeted pump counts only on a non-harmful spell aimed at a creature on the
        // battlefield, so a pump effect on an activated ability does not add the role here.
        if (ability is { Kind: AbilityKind.Spell, IsHarmful: false, Effects: var abilityEffects } &&
            ability.Target is { Kind: TargetKind.Object, Zone: Zone.Battlefield, Filter.RequiredTypes: var targetTypes } &&
            (targetTypes & CardTypes.Creature) != 0 && abilityEffects.Any(IsPump))
            role |= CardRole.Pump;

        // Each effect is its own judgement, and which one it gets depends on the target of the ability
        // that holds it. Targeting a spell on the stack is what separates a counter from the rest.
        foreach (var effect in ability.Effects)
            role |= effect.Kind switch
            {
                EffectKind.Counter when ability.Target?.Zone == Zone.Stack => CardRole.Counterspell,
                EffectKind.Draw or EffectKind.DrawUpTo when DrawsMoreThanItself(ability, effect) => CardRole.CardDraw,
                EffectKind.AdditionalLand => CardRole.Ramp,
                _ when AbilityDefinition.IsManaEffect(effect.Kind) => CardRole.Ramp,
                _ => Removal(ability, effect),
            };

        return role;
    }

    /// <summary>
    /// Whether an effect takes a card away from its controller: damage, destruction, a change of
    /// control, an exile until something leaves, or a move to the library, hand, graveyard or exile.
    ///
    /// <para>
    /// A targeted effect counts only when its ability is harmful and aims at the battlefield; an
    /// untargeted one is a sweep and is judged by its focus filter. A move to the hand counts as
    /// <see cref="CardRole.Bounce"/> rather than removal, and damage never removes artifacts or
    /// enchantments.
    /// </para>
    /// </summary>
    private static CardRole Removal(AbilityDefinition ability, EffectDefinition effect)
    {
        // This stays null for every effect that is not a zone move, and the later hand and zone
        // checks rely on that.
        var target = (effect as EffectDefinition<MoveZoneEffect.Parameters>)?.Parameters.Zone;

        // Only the listed effect kinds, or a move to the library, hand, graveyard or exile, can
        // remove anything; a move to the battlefield or stack cannot.
        if (effect.Kind is not (EffectKind.DealDamage or EffectKind.Destroy or EffectKind.GainControl or EffectKind.TakeControl or EffectKind.ExileUntilLeaves)
            && target is not (Zone.Library or Zone.Hand or Zone.Graveyard or Zone.Exile))
            return CardRole.None;

        CardTypes types;

        if (ability.Target is not null)
        {
            if (!ability.IsHarmful || ability.Target.Zone != Zone.Battlefield ||
                ability.Target.Kind is not (TargetKind.Any or TargetKind.Object))
                return CardRole.None;

            // A target of any kind is read as a creature, because it can hit creatures but not
            // artifacts or enchantments.
            types = ability.Target.Kind == TargetKind.Any
                ? CardTypes.Creature
                : ability.Target.Filter?.RequiredTypes ?? CardTypes.None;
        }
        else
        {
            // A sweep's object rides on the effect's focus. Accept only the filters that name the
            // battlefield or name no zone at all, and read the types from there.
            if (effect.Focus.Filter is not { } sweepFilter || sweepFilter.Zone is not (null or Zone.Battlefield))
                return CardRole.None;

            types = sweepFilter.RequiredTypes;

            // A sweep with no required types is rejected here, unlike a targeted effect with no
            // types, which counts against every kind.
            if (types == CardTypes.None)
                return CardRole.None;
        }

        var affects = CardRole.None;

        // No types means no restriction, so it counts as creature removal and, unless the effect
        // is damage, as enchantment removal too.
        if (types == CardTypes.None || (types & CardTypes.Creature) != 0)
            affects |= target == Zone.Hand ? CardRole.Bounce : CardRole.CreatureRemoval;

        if (effect.Kind != EffectKind.DealDamage && (types == CardTypes.None || (types & (CardTypes.Artifact | CardTypes.Enchantment)) != 0))
            affects |= target == Zone.Hand ? CardRole.Bounce : CardRole.ArtifactEnchantmentRemoval;

        return affects;
    }

    /// <summary>
    /// The effect kinds that count as pumping a creature.
    /// </summary>
    private static bool IsPump(EffectDefinition effect) =>
        effect.Kind is EffectKind.ModifyPowerToughness or EffectKind.AddKeyword or EffectKind.Regenerate;

    /// <summary>
    /// The draw amount is checked only for one-shot sources; a draw of 1 just replaces the card
    /// itself.
    /// </summary>
    private static bool DrawsMoreThanItself(AbilityDefinition ability, EffectDefinition draw)
    {
        // Repeatable sources always count: activated and static abilities, and triggers other than
        // step triggers. A one-shot draw counts only when it does not draw exactly one card.
        if (ability.Kind is AbilityKind.Activated or AbilityKind.Static
            || (ability.Kind == AbilityKind.Triggered && ability.Trigger is not { Event: TriggerEvent.Upkeep or TriggerEvent.DrawStep or TriggerEvent.BeginningOfCombat or TriggerEvent.EndOfCombat or TriggerEvent.EndStep or TriggerEvent.Cleanup }))
            return true;

        // A missing amount also counts here, since null is not 1.
        return draw.Focus.Amount != 1;
    }

    private static bool FetchesLand(AbilityDefinition ability) =>
        ability.Effects.Any(effect => effect is { Kind: EffectKind.ChooseObjects, Focus.Filter: { Zone: Zone.Library, RequiredTypes: var types } } &&
            (types & CardTypes.Land) != 0) &&
        ability.Effects.OfType<EffectDefinition<MoveZoneEffect.Parameters>>().Any(effect => effect.Parameters.Zone == Zone.Battlefield);
}
