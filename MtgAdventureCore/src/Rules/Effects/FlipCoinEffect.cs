/*
 * Coin-flip effect whose mode is chosen by the parameters, which Resolve checks in a fixed order:
 * each player, may stop, a fixed number of flips, times or until lost, and finally either
 * per-object flips or one flip with paid repeats. Results land in context.FlipsWon,
 * context.WonFlip, context.ChosenObjectIds or Item.LostFlipSeats. The may-stop and repeat-cost
 * modes pause with a ChooseOptional request, and Continue resumes with the answer. In may-stop
 * mode the running win count travels in the progress values; in repeat-cost mode each accepted
 * repeat pays the cost and flips again, which can ask once more.
 */
using System.Linq;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;
using static MtgAdventure.Core.Rules.Filters.Reference;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class FlipCoinEffect : Effect<FlipCoinEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.FlipCoin;

    /// <summary>
    /// RepeatCost stays null unless the script has "repeat_cost"; that null later decides whether a
    /// lost flip offers a paid repeat.
    /// </summary>
    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Reference("who", "you"),
            parameters.OptionalReference("each"),
            parameters.Has("repeat_cost") ? parameters.Mana("repeat_cost", "{0}") : null,
            parameters.OptionalValue("times"),
            parameters.Flag("until_lost"),
            parameters.Flag("may_stop"),
            parameters.OptionalValue("flips"));

    /// <summary>
    /// Flips once and records the running total. On a win it asks whether to flip again and carries
    /// the new total in the progress values. Starting from 0, a win gives FlipsWon 1, the prompt
    /// "you won 1 flip" and progress [1]; a loss asks nothing, keeps the earlier count and leaves
    /// WonFlip false.
    /// </summary>
    private static void FlipOrStop(EffectContext context, int seat, int flipsWon)
    {
        bool won = context.Engine.FlipCoin(seat, context.SourceObjectId, context.Item.SourceDefinition.Name);
        context.FlipsWon = won ? flipsWon + 1 : flipsWon;
        context.WonFlip = won;
        if (won)
            context.Ask(new PendingRequest
            {
                Kind = PendingRequestKind.ChooseOptional,
                Seat = seat,
                Prompt = $"{context.Item.SourceDefinition.Name}: you won {flipsWon + 1} "
                    + $"flip{(flipsWon == 0 ? string.Empty : "s")}. Flip again?"
            }, new EffectProgress(1, [flipsWon + 1], []));
    }

    public override void Continue(EffectContext context, Parameters parameters,
        EffectProgress progress)
    {
        // When Who matches no player, the controller flips.
        int seat = context.Players(parameters.Who).FirstOrDefault(context.Controller);
        if (parameters.MayStop)
        {
            // The total saved by FlipOrStop; with no progress values it is 0.
            int flipsWon = progress.Values.FirstOrDefault();
            // An answer of 1 flips again. Any other answer stops, and WonFlip is true because this
            // request is only asked after a won flip.
            if (context.Answer == 1)
                FlipOrStop(context, seat, flipsWon);
            else
            {
                context.FlipsWon = flipsWon;
                context.WonFlip = true;
            }
            return;
        }
        // In repeat-cost mode, declining or having no repeat cost ends the effect with WonFlip
        // still false from the lost flip.
        if (context.Answer != 1
            || parameters.RepeatCost is not { } repeatCost)
            return;

        // The cost is paid before the new flip, and FlipUntilDone may ask again, so each
        // affordable loss adds another round through Continue.
        context.Engine.Pay(seat, repeatCost, 0, context.SourceObjectId, ManaUse.Any);
        FlipUntilDone(context, parameters, seat);
    }

    /// <summary>
    /// Makes one flip and asks about a repeat only when the flip was lost, a repeat cost exists and
    /// the seat can pay it. EffectProgress.Start is passed for the follow-up request.
    /// </summary>
    private static void FlipUntilDone(EffectContext context, Parameters parameters, int seat)
    {
        context.WonFlip = context.Engine.FlipCoin(
            seat, context.SourceObjectId, context.Item.SourceDefinition.Name);
        if (!context.WonFlip.Value
            && parameters.RepeatCost is { } repeatCost
            && context.Engine.CanPay(seat, repeatCost))
            context.Ask(new PendingRequest
            {
                Kind = PendingRequestKind.ChooseOptional,
                Seat = seat,
                Prompt = $"Pay {repeatCost} and flip again for {context.Item.SourceDefinition.Name}?"
            }, EffectProgress.Start);
    }

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // This mode ignores every other parameter and sets neither FlipsWon nor WonFlip.
        if (parameters.Who.Kind == ReferenceKind.EachPlayer)
        {
            // Every player flips once; the seats of those who lost are kept.
            context.Item.LostFlipSeats = context.Players(parameters.Who)
                .Where(flipper => !context.Engine.FlipCoin(
                    flipper, context.SourceObjectId, context.Item.SourceDefinition.Name))
                .ToList();
            return;
        }
        int seat = context.Players(parameters.Who).FirstOrDefault(context.Controller);
        if (parameters.MayStop)
        {
            FlipOrStop(context, seat, 0);
            return;
        }
        // Three flips with two wins give FlipsWon 2 and WonFlip false. A count of zero or less
        // makes no flips and also gives WonFlip false.
        if (parameters.Flips is { } flipCount)
        {
            // A fixed number of flips. Each is won independently; a loss does
            // not stop the sequence.
            int winsNeeded = flipCount.Evaluate(context);
            int flipsWon = Enumerable.Range(0, Math.Max(0, winsNeeded))
                .Count(_ => context.Engine.FlipCoin(
                    seat, context.SourceObjectId, context.Item.SourceDefinition.Name));
            context.FlipsWon = flipsWon;
            context.WonFlip = winsNeeded > 0 && flipsWon == winsNeeded;
            return;
        }
        if (parameters.Times is not null || parameters.UntilLost)
        {
            // UntilLost without Times uses int.MaxValue, so flipping continues until the first
            // loss. Because the count test comes first, Times 3 with three wins stops without a
            // fourth flip and gives WonFlip true; win, win, lose gives FlipsWon 2 and WonFlip
            // false.
            int count = parameters.Times?.Evaluate(context) ?? int.MaxValue;
            int flipsWon = 0;
            while (flipsWon < count
                && context.Engine.FlipCoin(
                    seat, context.SourceObjectId, context.Item.SourceDefinition.Name))
                flipsWon++;
            // Winning every counted flip means losing none of them.
            context.FlipsWon = flipsWon;
            context.WonFlip = count > 0 && flipsWon == count;
            return;
        }
        // With no Each, this is a single flip that may be repeated for a cost.
        if (parameters.Each is not { } each)
        {
            FlipUntilDone(context, parameters, seat);
            return;
        }

        // A flip is made for every matching object; the chosen objects are the
        // ones whose flip was won.
        context.ChosenObjectIds = context.Objects(each)
            .Where(_ => context.Engine.FlipCoin(
                seat, context.SourceObjectId, context.Item.SourceDefinition.Name))
            .Select(item => item.Id).ToList();
    }

    /// <summary>
    /// Uses the phrasing of the first parameter that is set, checking Each, RepeatCost, Flips,
    /// Times, MayStop and UntilLost in that order.
    /// </summary>
    public override string Describe(Parameters parameters, EffectText text)
    {
        if (parameters.Each is { } each)
            return $"for each of {text.Who(each)}, "
                + $"{text.Does(parameters.Who, "flip")} a coin";
        if (parameters.RepeatCost is { } repeatCost)
            return $"{text.Does(parameters.Who, "flip")} a coin; each time you lose "
                + $"the flip, you may pay {repeatCost} and repeat this process";
        if (parameters.Flips is { } flipCount)
            return $"{text.Does(parameters.Who, "flip")} a coin " + text.Amount(flipCount) + " times";
        if (parameters.Times is { } times)
            return $"{text.Does(parameters.Who, "flip")} a coin " + text.Amount(times)
                + " times or until you lose a flip, whichever comes first";
        if (parameters.MayStop)
            return text.Does(parameters.Who, "flip a coin until they lose a flip or choose to stop flipping");
        if (parameters.UntilLost)
            return text.Does(parameters.Who, "flip a coin until they lose a flip");
        return text.Does(parameters.Who, "flip") + " a coin";
    }

    /// <summary>
    /// Each has no default but may be null, which selects the single-flip path in Resolve.
    /// </summary>
    public sealed record Parameters(Reference Who, Reference? Each, ManaCost? RepeatCost = null,
        ValueExpression? Times = null, bool UntilLost = false, bool MayStop = false,
        ValueExpression? Flips = null);
}
