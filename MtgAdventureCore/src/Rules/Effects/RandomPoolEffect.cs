/*
 * Defines two effects. The first asks a player to name a creature type and passes that choice to
 * the engine. The second hands straight off to the engine to play a random effect from a pool. For
 * the creature type, Resolve starts Continue at the start step. With no answer yet, Continue posts
 * a request and returns. On the next call, the answer is an index into the type list, which is
 * rebuilt by TypesInOrder on each call.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ChooseCreatureTypeEffect : Effect<ChooseCreatureTypeEffect.Parameters>
{
    public sealed record Parameters(Reference Who, IReadOnlyList<string> Except);

    public override EffectKind Kind => EffectKind.ChooseCreatureType;
    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Reference("who", "you"), parameters.List("except"));

    public override void Resolve(EffectContext context, Parameters parameters) => Continue(context, parameters, EffectProgress.Start);

    public override void Continue(EffectContext context, Parameters parameters, EffectProgress progress)
    {
        // Only the first player the reference resolves to is asked. If there is no player, or the
        // source object is gone, the effect ends silently.
        int seat = context.Players(parameters.Who).FirstOrDefault(-1);
        if (seat < 0 || !context.State.Objects.TryGetValue(context.SourceObjectId, out GameObject? source))
        {
            return;
        }

        List<string> types = TypesInOrder(context.Engine);
        if (context.Answer is not { } answer)
        {
            // Excluded types remain visible but are disabled by their index, matched without
            // regard to case. For example, with Except ["elf"] and options Goblin, Elf, index 1 is
            // disabled.
            context.Ask(new PendingRequest
            {
                Kind = PendingRequestKind.ChooseMode,
                Seat = seat,
                Options = [.. types],
                DisabledOptions = [.. types.Select((type, index) => (type, index)).Where(entry => parameters.Except.Contains(entry.type, StringComparer.OrdinalIgnoreCase)).Select(entry => entry.index)],
                Purpose = ChoicePurpose.CreatureType,
                Prompt = source.Definition.Name + ": choose a creature type."
            }, progress);
            return;
        }

        // The answer indexes the list rebuilt just above, not the stored request options.
        context.Engine.ChooseCreatureType(source, seat, types[answer]);
    }

    /// <summary>The creature types the game knows: the assessed types of every creature present, in
    /// the fixed creature-type order, with the full list after as a fallback so the choice always has
    /// options.</summary>
    internal static List<string> TypesInOrder(DuelEngine engine)
    {
        HashSet<string> present = engine.State.Objects.Values
            .Select(engine.CharacteristicsOf)
            .Where(characteristics => (characteristics.Types & CardTypes.Creature) != 0)
            .SelectMany(characteristics => characteristics.Subtypes)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);
        List<string> ordered = [];
        // Types on the battlefield come first, in CreatureTypes.All order. For example, with an
        // Elf and a Goblin present, both lead the list.
        ordered.AddRange(CreatureTypes.All.Where(present.Contains));
        // The two filters are complementary, so no type is added twice.
        ordered.AddRange(CreatureTypes.All.Where(type => !present.Contains(type)));
        return ordered;
    }

    public override string Describe(Parameters parameters, EffectText text)
    {
        // Each excluded type is shown with a capital first letter, so "elf" reads "other than
        // Elf".
        string except = parameters.Except.Count > 0
            ? " other than " + string.Join(" or ", parameters.Except.Select(type => char.ToUpperInvariant(type[0]) + type[1..]))
            : string.Empty;
        return text.Does(parameters.Who, "choose") + " a creature type" + except;
    }
}

/// <summary>Schrödinger's Paintings' "play a random effect": picks one effect from the pool at random.</summary>
public sealed class RandomPoolEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.RandomPoolEffect;

    public override void Resolve(EffectContext context, Nothing parameters) => context.Engine.PlayRandomPoolEffect(context.SourceObjectId, context.Controller);

    public override string Describe(Nothing parameters, EffectText text) => "play a random effect on a random creature";
}
