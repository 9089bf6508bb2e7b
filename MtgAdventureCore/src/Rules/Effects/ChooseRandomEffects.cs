/*
 * Random-choice effects that store the ids they pick in context.ChosenObjectIds, drawing every
 * random number from context.State.Random. One picks a single card by first choosing an owner and
 * then one of that owner's cards. The other picks up to an evaluated amount of distinct objects
 * and can be limited to objects the source may target.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;
using static MtgAdventure.Core.Rules.Filters.Reference;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ChooseRandomCardEffect : Effect<ChooseRandomCardEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.ChooseRandomCard;

    /// <summary>
    /// With no "from" in the script, candidates default to "creature_card+in_graveyard".
    /// </summary>
    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Reference("from", "creature_card+in_graveyard"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // Candidates are grouped by owner: a random owner is picked first,
        // then a random card of theirs.
        var byOwner = context.Objects(parameters.From)
            .GroupBy(item => item.Owner).ToList();
        // With no candidates, the chosen ids are set to an empty list and nothing is drawn.
        if (byOwner.Count == 0)
        {
            context.ChosenObjectIds = [];
            return;
        }
        var rng = context.State.Random;
        // Owners are weighted equally, not cards: if owner A has 1 card and owner B has 3, A's
        // card is chosen half the time and each of B's cards one sixth of the time.
        var cards = byOwner[rng.NextInt(byOwner.Count)].ToList();
        context.ChosenObjectIds = [cards[rng.NextInt(cards.Count)].Id];
    }

    public override string Describe(Parameters parameters, EffectText text) =>
        "choose a random " + text.Who(parameters.From);

    public sealed record Parameters(Reference From);
}

public sealed class ChooseRandomObjectsEffect : Effect<ChooseRandomObjectsEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.ChooseRandomObjects;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Reference("from", "creature"),
            parameters.Value("amount", "1"),
            parameters.Flag("targetable"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // "Tap two random target creatures" draws only from what may be
        // targeted, so protection and shroud can make it choose fewer.
        var candidates = context.Objects(parameters.From)
            .Where(item => !parameters.IsTargetable
                || context.Engine.CanTarget(context.SourceObjectId, item.Id))
            .Select(item => item.Id).ToList();
        var chosen = new List<int>();
        // The loop stops at the evaluated amount or when candidates run out, so amount 3 with 2
        // candidates yields 2 ids, and an amount of zero or less yields none.
        for (int count = parameters.Amount.Evaluate(context);
            count > 0 && candidates.Count > 0; count--)
        {
            int index = context.State.Random.NextInt(candidates.Count);
            chosen.Add(candidates[index]);
            // Removing the picked id draws without replacement, so no object is chosen twice.
            candidates.RemoveAt(index);
        }
        context.ChosenObjectIds = chosen;
    }

    public override string Describe(Parameters parameters, EffectText text) =>
        "choose " + text.Amount(parameters.Amount) + " random "
            + text.Who(parameters.From);

    public sealed record Parameters(Reference From, ValueExpression Amount,
        bool IsTargetable = false);
}
