using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Returns the cards the source exiled. They go to the battlefield under their
/// owners' control, tapped if asked, or else into the named zone. Auras that
/// were exiled along with a host go back onto that host once it has returned.
/// </summary>
public sealed class ReturnExiledEffect : Effect<ReturnExiledEffect.Parameters>
{
    /// <summary>
    /// Step marker for the second pass; Continue is re-entered with it once the host moves have
    /// finished.
    /// </summary>
    private const int AurasStep = 1;

    public override EffectKind Kind => EffectKind.ReturnExiled;

    protected override Parameters ReadParameters(ScriptParameters parameters) => new(
        parameters.Flag("tapped"),
        parameters.Word<Zone>("zone", Zone.Battlefield));

    public override void Resolve(EffectContext context, Parameters parameters) => Continue(context, parameters, EffectProgress.Start);

    public override void Continue(EffectContext context, Parameters parameters, EffectProgress progress)
    {
        // Re-read on every pass, so cards already returned drop out of the list; only cards this
        // source exiled are kept.
        var exiled = context.State.Players
            .SelectMany(player => player.Exile)
            .Select(id => context.State.Objects[id])
            .Where(card => card.ExiledBy == context.SourceObjectId)
            .ToList();
        // Any zone other than the battlefield moves everything at once, auras included, with no
        // second pass.
        if (parameters.Zone != Zone.Battlefield)
        {
            // Nothing asks who the card goes onto, so there's no choice at
            // all and no need to hold the rest back for one.
            context.Engine.Queue([.. exiled.Select(card =>
                new ZoneChangeOperation(card.Id, parameters.Zone, MoveOptions.None))]);
            return;
        }

        if (progress.Step == AurasStep)
        {
            // The hosts are back, so the auras exiled with them follow.
            ReturnAuras(context, exiled, progress);
            return;
        }

        // Only cards not exiled with a host go first; auras wait for their hosts to be on the
        // battlefield.
        var cards = exiled.Where(card => card.ExiledWith == null).ToList();
        // A null answer means a player's entry choice is still pending; Continue runs again with
        // that answer later.
        var entering = EntryChoices.Answer(context, [.. cards.Select(card => (card, card.Owner))],
            progress, 0);
        if (entering == null)
            return;

        // Each card enters under its owner's control with the entry choice
        // made for it.
        var moves = cards.Select(card =>
        {
            // Cards with no recorded answer get a null source and enter without copy or entry
            // choice.
            var (source, choice) = entering.GetValueOrDefault(card.Id);
            return new ZoneChangeOperation(card.Id, Zone.Battlefield, new MoveOptions
            {
                Controller = card.Owner,
                CopyOf = source == null ? null : context.Engine.EntryCopy(source, choice),
                EntryAnswer = source == null ? null : choice,
                EntryName = context.Item.NamedCard,
                Counters = new Dictionary<string, int>(card.Counters),
                EntersTapped = parameters.IsTapped
            });
        }).ToList();
        // Once these moves finish, Continue is called again with AurasStep.
        context.ContinueAfterMoves(moves, AurasStep);
    }

    private static void ReturnAuras(EffectContext context, IReadOnlyList<GameObject> exiled, EffectProgress progress)
    {
        // The moves made earlier map each host to the object it became.
        var hosts = context.MovedObjects(progress).ToDictionary(host => host.Item1, host => host.Item2);
        // An aura returns only if its host returned, is still on the battlefield and can legally
        // be enchanted by it; otherwise it stays in exile.
        context.Engine.Queue([.. exiled
            .Where(aura => aura.ExiledWith is { } host && hosts.TryGetValue(host, out var moved)
                && context.Engine.IsOnBattlefield(moved)
                && context.Engine.CanEnchant(aura.Id, Target.Object(moved), false))
            .Select(aura =>
                new ZoneChangeOperation(aura.Id, Zone.Battlefield,
                    new MoveOptions { Controller = aura.Owner, AttachTo = hosts[aura.ExiledWith!.Value] }))]);
    }

    public override string Describe(Parameters parameters, EffectText text)
    {
        if (parameters.Zone == Zone.Battlefield)
            return parameters.IsTapped
                ? "return what this exiled to the battlefield tapped"
                : "return what this exiled to the battlefield";

        return "put the cards this exiled into their owners' " + ScriptWords<Zone>.Word(parameters.Zone);
    }

    public sealed record Parameters(bool IsTapped, Zone Zone);
}
