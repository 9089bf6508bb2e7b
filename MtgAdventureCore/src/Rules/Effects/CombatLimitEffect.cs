/*
 * Declares a static player rule limiting how many creatures may attack, and optionally block, each
 * combat, read from script parameters with an optional at=you form.
 */
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class CombatLimitEffect : Effect<CombatLimitEffect.Parameters>
{
    private const string YouWord = "you";

    public override EffectKind Kind => EffectKind.CombatLimit;
    public override bool CanBeStatic => true;
    public override bool IsPlayerRule => true;

    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        string? at = parameters.OptionalText("at");
        // Only a missing at or at=you is accepted; any other value fails parsing instead of being
        // ignored.
        if (at is not null and not YouWord)
        {
            throw new FormatException($"combat_limit at={at} is not supported");
        }

        // A missing count defaults to int.MaxValue, so attackers=2 alone yields Parameters(2,
        // int.MaxValue, false).
        return new Parameters(parameters.Number("attackers", int.MaxValue), parameters.Number("blockers", int.MaxValue), at == YouWord);
    }

    /// <summary>
    /// The at-you text names only the attacker cap, even when blockers was given.
    /// </summary>
    public override string Describe(Parameters parameters, EffectText text)
        => parameters.IsAtYou
            ? $"no more than {parameters.Attackers} creatures can attack you each combat"
            : $"no more than {parameters.Attackers} creatures can attack and no more than {parameters.Blockers} can block each combat";

    public sealed record Parameters(int Attackers, int Blockers, bool IsAtYou = false);
}
