using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Registers a rule that prevents damage this turn.
/// </summary>
public sealed class PreventDamageRuleEffect : Effect<PreventDamageRuleEffect.Parameters>
{
    /// <summary>
    /// Targets are compared with ==, so only these exact lowercase words match.
    /// </summary>
    private const string YouWord = "you";
    private const string PlayersWord = "players";

    /// <summary>Gets this effect's action type.</summary>
    public override EffectKind Kind => EffectKind.PreventDamageRule;

    /// <summary>Gets whether this effect can be a static ability.</summary>
    public override bool CanBeStatic => true;

    /// <summary>Gets whether this effect belongs to a temporary player rule.</summary>
    public override bool IsPlayerRule => true;

    /// <inheritdoc />
    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        string target = parameters.OptionalText("to");
        CardFilter source = parameters.OptionalFilter("from");
        bool toYou = target == YouWord;
        // Only a constant amount is kept. A non-constant value becomes null and the rule reads as
        // preventing all damage.
        int? constant = parameters.OptionalValue("amount")?.Constant;
        // A missing target, "you" and "players" all leave To null, so only other text is parsed as
        // a card filter. A missing target also leaves both flags false, so nothing names a
        // recipient.
        bool toPlayers = target == null || target == YouWord || target == PlayersWord;
        return new Parameters(
            source,
            toYou,
            constant,
            toPlayers ? null : CardFilter.Parse(target),
            parameters.Flag("shares_color"),
            parameters.OptionalValue("at_most")?.Constant,
            parameters.Flag("gain"),
            target == PlayersWord);
    }

    /// <inheritdoc />
    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // The controller, source object and chosen option are captured when the effect resolves
        // and stored with the rule for this turn.
        context.State.PreventionRulesThisTurn.Add(new PreventionRule(
            parameters,
            context.SourceObjectId,
            context.Controller,
            context.ChosenOption));
    }

    /// <inheritdoc />
    public override string Describe(
        Parameters parameters,
        EffectText text)
    {
        string source = parameters.From != null
            ? " by " + parameters.From.DescribePlural()
            : string.Empty;
        // IsToYou is checked before IsToPlayers, and both come before the To filter.
        string target = parameters.IsToYou
            ? " to you"
            : parameters.IsToPlayers
                ? " to players"
                : parameters.To != null
                    ? " to " + parameters.To.DescribePlural()
                    : string.Empty;
        string sharesColor = parameters.SharesColor
            ? " if they share a color"
            : string.Empty;
        // AtMost is checked before Amount, so if both are set the amount is not described. The
        // source, shared-color and life-gain wording appear only in the final sentence. For
        // example, AtMost 2 to you gives "if a source would deal 2 or less damage to you, prevent
        // that damage".
        if (parameters.AtMost is int atMost)
        {
            return $"if a source would deal {atMost} or less damage{target}, "
                + "prevent that damage";
        }

        if (parameters.Amount is int amount)
        {
            return $"if a source would deal damage{target}, "
                + $"prevent {amount} of that damage{source}";
        }

        return $"prevent all damage that would be dealt{target}{source}{sharesColor}"
            + (parameters.GainsLife
                ? ". You gain life equal to the damage prevented this way"
                : string.Empty);
    }

    /// <param name="From">Optional source filter.</param>
    /// <param name="IsToYou">Whether the rule protects the controller.</param>
    /// <param name="Amount">Optional amount of damage to prevent.</param>
    /// <param name="To">Optional protected recipient filter.</param>
    /// <param name="SharesColor">Whether the filters must share a color.</param>
    /// <param name="AtMost">Optional damage threshold.</param>
    /// <param name="GainsLife">Whether the controller gains life equal to the prevented damage.</param>
    /// <param name="IsToPlayers">Whether the protected recipient is every player.</param>
    public sealed record Parameters(
        CardFilter From,
        bool IsToYou,
        int? Amount = null,
        CardFilter To = null,
        bool SharesColor = false,
        int? AtMost = null,
        bool GainsLife = false,
        bool IsToPlayers = false);
}
