using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Scry, or look at the top N cards of another player's library and put any of them on the
/// bottom of that library.
///
/// The choices belong to the effect's controller: first the cards to put on the bottom, then,
/// when more than one card stays, the order to put the rest back, top first.
/// </summary>
public sealed class ScryEffect : Effect<ScryEffect.Parameters>
{
    public sealed record Parameters(
        ValueExpression Amount,
        Reference Library);

    //Within one response, the bottoms stay ahead of the keeps, and a single last answer has
    //nothing left to order.
    private const int Ordering = 1;

    public override EffectKind Kind => EffectKind.Scry;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Value("amount", "1"), parameters.Reference("library", "you"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // Only the first player the reference yields is used; -1 marks that no player matched, and
        // then nothing is looked at.
        var seat = context.Players(parameters.Library).FirstOrDefault(-1);
        if (seat < 0)
            return;
        var library = context.State.Player(seat).Library;
        // The end of the list is the top of the library, so TakeLast then Reverse gives the top
        // cards top first. For a library [a, b, c, d, e] with amount 3 this yields [e, d, c]. An
        // amount at or below zero gives an empty list and no question.
        var looked = library.TakeLast(parameters.Amount.Evaluate(context)).Reverse().ToList();
        if (looked.Count > 0)
            Ask(context, looked, 0, looked.Count, "to put on the bottom of the library", step: 0);
    }

    public override void Continue(EffectContext context, Parameters parameters, EffectProgress progress)
    {
        var seat = context.Players(parameters.Library).FirstOrDefault(-1);
        if (seat < 0)
            return;
        var library = context.State.Player(seat).Library;
        var amount = parameters.Amount.Evaluate(context);
        switch (progress.Step)
        {
            case 0:
            {
                //The bottoms go under the library in the order given.
                var bottom = context.ChosenObjectIds.Where(library.Contains).ToList();
                // Keep is read from the top before the bottoms are moved, so it keeps the
                // top-first order. With top [e, d, c] and bottom [d], keep is [e, c].
                var keep = library.TakeLast(amount)
                    .Reverse().Where(id => !bottom.Contains(id)).ToList();
                library.RemoveAll(bottom.Contains);
                // Index 0 is the bottom of the library, so the first chosen card ends lowest. For
                // bottom [x, y], x is under y.
                library.InsertRange(0, bottom);
                // Zero or one kept card is already in place, so only two or more need an order.
                if (keep.Count > 1)
                    Ask(context, keep, keep.Count, keep.Count, "to put back, top first", step: 1);
                break;
            }
            default:
            {
                var order = context.ChosenObjectIds.Where(library.Contains).ToList();
                library.RemoveAll(order.Contains);
                // The answer is top first, but the top is the end of the list, so it is appended
                // reversed. For order [p, q, r] the library ends …, r, q, p, with p on top.
                library.AddRange(Enumerable.Reverse(order));
                break;
            }
        }
    }

    /// <summary>
    /// The answer always comes from the effect's controller, whoever owns the library. The step is
    /// stored so Continue knows which answer arrives.
    /// </summary>
    private static void Ask(EffectContext context, List<int> candidates,
        int minimum, int maximum, string purpose, int step) =>
        context.Ask(
            new PendingRequest
            {
                Kind = PendingRequestKind.ChooseObjects,
                Seat = context.Controller,
                Minimum = minimum,
                Maximum = maximum,
                Candidates = candidates,
                //The library can be your opponent's, and then it's yours to answer for.
                Prompt = context.Item.SourceDefinition.Name + ": choose the cards " + purpose + "."
            },
            EffectProgress.Start with { Step = step });

    public override string Describe(Parameters parameters, Views.EffectText text)
    {
        var library = text.Who(parameters.Library);
        // The controller's own library reads as scry, and any other library gets the longer
        // wording.
        if (library == "you")
            return "scry " + text.Amount(parameters.Amount);
        // The singular wording is used only when the amount is the constant 1.
        var count = parameters.Amount.Constant == 1 ? "card" : text.Amount(parameters.Amount) + " cards";
        return
            $"look at the top {count} of {library}'s library; you may put " +
            $"{(parameters.Amount.Constant == 1 ? "that card" : "any of them")} on the bottom of that library";
    }
}

/// <summary>
/// "Look at the top N cards of your library and exile M of them at random". The controller is
/// shown the looked-at cards before the exile.
/// </summary>
public sealed class ExileRandomFromTopEffect : Effect<ExileRandomFromTopEffect.Parameters>
{
    public sealed record Parameters(
        ValueExpression Amount,
        ValueExpression Count);

    public override EffectKind Kind => EffectKind.ExileRandomFromTop;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Value("amount", "8"), parameters.Value("count", "4"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        var library = context.State.Player(context.Controller).Library;
        // The cards come top first, as in scry, and the reveal lists the names in that order.
        var looked = library.TakeLast(parameters.Amount.Evaluate(context)).Reverse().ToList();
        var names = looked.Select(id => context.State.Objects[id].Definition.Name).ToList();
        context.Engine.RevealTo(context.Controller,
            $"{context.State.Player(context.Controller).Name} looks at the top {looked.Count} cards of their library.",
            "Top of your library: " + string.Join(", ", names) + ".",
            looked);
        // Only this copied list is shuffled, so the library's order is left as it was. The random
        // pick comes after the reveal.
        context.State.Random.Shuffle(looked);
        // Take stops at the cards looked at. With the defaults of 8 and 4, four of the eight are
        // exiled, and a library of three loses all three.
        foreach (var id in looked.Take(parameters.Count.Evaluate(context)))
            context.Engine.MoveObject(id, Zone.Exile);
    }

    public override string Describe(Parameters parameters, Views.EffectText text) =>
        $"look at the top {text.Amount(parameters.Amount)} cards of your library and " +
        $"exile {text.Amount(parameters.Count)} of them at random";
}

/// <summary>
/// "If target player has a card in hand, look at a card at random in that player's hand": the
/// card is revealed to the effect's controller only.
/// </summary>
public sealed class LookAtRandomCardEffect : Effect<PlayersParameters>
{
    public override EffectKind Kind => EffectKind.LookAtRandomCard;

    protected override PlayersParameters ReadParameters(ScriptParameters parameters) =>
        PlayersParameters.Read(parameters, "target");

    public override void Resolve(EffectContext context, PlayersParameters parameters)
    {
        foreach (var seat in context.Players(parameters.Who))
        {
            var player = context.State.Player(seat);
            // An empty hand is skipped, so NextInt is never asked for a number below zero.
            if (player.Hand.Count == 0)
                continue;
            var card = context.State.Objects[player.Hand[context.State.Random.NextInt(player.Hand.Count)]];
            // Each targeted player's card is shown to the controller alone.
            context.Engine.RevealTo(context.Controller,
                context.State.Player(context.Controller).Name +
                " looks at a card at random in " + player.Name + "'s hand.",
                $"A card in {player.Name}'s hand: {card.Definition.Name}.",
                card.Id);
        }
    }

    public override string Describe(PlayersParameters parameters, Views.EffectText text) =>
        "look at a card at random in " + text.Who(parameters.Who) + "'s hand";
}

/// <summary>
/// "Each player shuffles their hand into their library, then draws that many cards". Every hand
/// is shuffled back first, then every count drawn.
/// </summary>
public sealed class RedrawHandEffect : Effect<PlayersParameters>
{
    public override EffectKind Kind => EffectKind.RedrawHand;

    protected override PlayersParameters ReadParameters(ScriptParameters parameters) =>
        PlayersParameters.Read(parameters, "each_player");

    public override void Resolve(EffectContext context, PlayersParameters parameters)
    {
        // Hand sizes are captured before any card moves, so each player draws as many cards as
        // they held.
        var counts = context.Players(parameters.Who).ToDictionary(seat => seat,
            seat => context.State.Player(seat).Hand.Count);
        foreach (var seat in counts.Keys)
        {
            // The loop walks a copy, because moving a card out of the hand can change the list
            // being walked.
            foreach (var id in context.State.Player(seat).Hand.ToList())
                context.Engine.MoveObject(id, Zone.Library);
            context.Engine.ShuffleLibrary(context.State.Player(seat));
        }
        // Drawing starts only after every listed hand is in its library and shuffled.
        foreach (var (seat, count) in counts)
            context.Engine.DrawCards(seat, count);
    }

    public override string Describe(PlayersParameters parameters, Views.EffectText text) =>
        text.Does(parameters.Who, "shuffle their hand into their library, then draw that many cards");
}
