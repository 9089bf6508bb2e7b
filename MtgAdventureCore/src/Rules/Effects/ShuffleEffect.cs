/*
 * Shuffles the libraries of referenced players in one of three modes: at once, after the
 * controller accepts an optional prompt, or per searcher in turn order. In searcher mode, a player
 * who owns a chosen object that came from their library shuffles immediately, and each other
 * player is asked in turn. The prompt's step records that player's position so Continue can apply
 * the answer and carry on from the next position. The turn order is rebuilt on every resume.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ShuffleEffect : Effect<ShuffleEffect.Parameters>
{
    /// <summary>
    /// ShufflesSearchers is checked first in Resolve and Continue, so it takes precedence over
    /// Asks.
    /// </summary>
    public sealed record Parameters(Reference Who, bool Asks, bool ShufflesSearchers = false);

    public override EffectKind Kind => EffectKind.Shuffle;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Reference("who", "you"), parameters.Flag("ask"), parameters.Flag("searched"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        if (parameters.ShufflesSearchers) { ShuffleSearchers(context, parameters, 0); return; }

        if (!parameters.Asks) { Shuffle(context, parameters); return; }

        context.Ask(new PendingRequest
        {
            Kind = PendingRequestKind.ChooseOptional,
            Seat = context.Controller,
            Prompt = $"Shuffle the library for {context.Item.SourceDefinition.Name}?"
        }, EffectProgress.Start);
    }

    public override void Continue(EffectContext context, Parameters parameters, EffectProgress progress)
    {
        if (parameters.ShufflesSearchers)
        {
            // Searcher prompts store SearcherStep plus the position, so step 3 gives position 2.
            var position = progress.Step - SearcherStep;
            // An answer of 1 accepts; the seat is looked up again by position in the freshly
            // computed order.
            if (context.Answer is 1) context.Engine.ShuffleLibrary(context.State.Player(SearchersInTurnOrder(context, parameters)[position]));

            ShuffleSearchers(context, parameters, position + 1);
            return;
        }

        if (context.Answer is 1) Shuffle(context, parameters);
    }

    private static List<int> SearchersInTurnOrder(EffectContext context, Parameters parameters)
    {
        var state = context.State;

        return context.Players(parameters.Who)
            .OrderBy(seat => (seat - state.ActiveSeat + state.Players.Count) % state.Players.Count)
            .ToList();
    }

    private const int SearcherStep = 1;

    /// <summary>Goes through the searchers in turn order: one who fetched a card from their library shuffles it, the next other one is asked.</summary>
    private static void ShuffleSearchers(EffectContext context, Parameters parameters, int firstPlace)
    {
        var searchers = SearchersInTurnOrder(context, parameters);

        for (var position = firstPlace; position < searchers.Count; position++)
        {
            var seat = searchers[position];

            // A seat counts as having searched when any chosen object it owns is in its library
            // now or was last known there under its previous id.
            if (context.ChosenObjectIds.Any(id => context.State.Objects.TryGetValue(id, out var card)
                && card.Owner == seat && IsFromLibrary(context, card)))
            {
                context.Engine.ShuffleLibrary(context.State.Player(seat));
                continue;
            }

            context.Ask(new PendingRequest
            {
                Kind = PendingRequestKind.ChooseOptional,
                Seat = seat,
                Prompt = $"Shuffle your library for {context.Item.SourceDefinition.Name}?"
            }, EffectProgress.Start with { Step = SearcherStep + position });

            // Stops after one prompt; Continue resumes at the following position once the player
            // answers.
            return;
        }
    }

    private static bool IsFromLibrary(EffectContext context, GameObject card) =>
        card.Zone == Zone.Library
        || (card.PreviousId is { } previousId && context.State.LastKnown.TryGetValue(previousId, out var last) && last.Zone == Zone.Library);

    private static void Shuffle(EffectContext context, Parameters parameters)
    {
        foreach (var seat in context.Players(parameters.Who))
            context.Engine.ShuffleLibrary(context.State.Player(seat));
    }

    public override string Describe(Parameters parameters, EffectText text) => parameters.Asks
        ? $"you may have {text.Who(parameters.Who)} shuffle their library"
        : text.Does(parameters.Who, "shuffle their library");
}
