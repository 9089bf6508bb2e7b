using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

// ---------- ForbidPlaying -----------------------------------------------

/// <summary>
/// forbid_playing: matching cards can't be cast or played, as a STATIC grant. `who` is `each_player` or
/// `you`; `until_next_turn` limits the rule to until your next turn.
/// </summary>
public sealed class ForbidPlayingEffect : Effect<ForbidPlayingEffect.Parameters>
{
    /// <inheritdoc />
    public override EffectKind Kind => EffectKind.ForbidPlaying;

    /// <inheritdoc />
    public override bool CanBeStatic => true;

    /// <inheritdoc />
    public override bool IsPlayerRule => true;

    /// <inheritdoc />
    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        // Only each_player and you are accepted; any other value fails at load time, not when the
        // rule later resolves.
        string who = parameters.Text("who", "each_player");
        if (who is not ("each_player" or "you"))
            throw new System.FormatException("forbid_playing who=" + who + " is not supported");
        // A missing filter is rejected, since without it the grant would have no cards to forbid.
        CardFilter filter = parameters.OptionalFilter("filter")
            ?? throw new System.FormatException("forbid_playing needs filter=");
        // `you` binds the rule to the resolving controller.
        bool controllerBound = who == "you";
        // An absent if_player leaves ForPlayer null, which makes the rule apply to players
        // unconditionally.
        string? playerCondition = parameters.OptionalText("if_player");
        return new Parameters(filter, controllerBound,
            playerCondition is null ? null : MtgAdventure.Core.Rules.Filters.Condition.Parse(playerCondition),
            parameters.Flag("until_next_turn"));
    }

    /// <inheritdoc />
    public override void Resolve(EffectContext context, Parameters parameters) =>
        context.Engine.GrantRule(EffectKind.ForbidPlaying,
            parameters.BindsOnlyController ? context.Controller : null,
            parameters.Filter, 0, 0, context, parameters.IsUntilNextTurn, null, context.NamedCard,
            parameters.ForPlayer);

    /// <inheritdoc />
    public override string Describe(Parameters parameters, EffectText text)
    {
        // The wording follows BindsOnlyController, so a you-bound rule reads as "you can't cast or
        // play" and an each_player rule as "players can't cast or play".
        string clause = (parameters.BindsOnlyController ? "you" : "players") + " can't cast or play "
            + parameters.Filter.DescribePlural();
        // The time limit is put in front of the clause, as in "until your next turn, players can't
        // cast or play ...".
        return parameters.IsUntilNextTurn ? "until your next turn, " + clause : clause;
    }

    /// <param name="Filter">The cards covered.</param>
    /// <param name="BindsOnlyController">whether the grant binds only its resolving controller.</param>
    /// <param name="ForPlayer">An optional player condition read from `if_player`. `null` is unconditional.</param>
    public sealed record Parameters(CardFilter Filter, bool BindsOnlyController = false,
                                    MtgAdventure.Core.Rules.Filters.Condition? ForPlayer = null,
                                    bool IsUntilNextTurn = false);
}
