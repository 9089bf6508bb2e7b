/*
 * Declares two static player-rule effects that only carry generic cost changes: flashback costs,
 * split between the controller and opponents, and the controller's buyback costs. Both Resolve
 * bodies are empty, so resolving either changes no state here.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;
using System.Collections.Immutable;
using System.Linq;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Flashback costs changed by a generic amount for the controller and for the controller's opponents.</summary>
public sealed class FlashbackCostChangeEffect : Effect<FlashbackCostChangeEffect.Parameters>
{
    public sealed record Parameters(int You, int Opponents);

    public override EffectKind Kind => EffectKind.FlashbackCostChange;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Number("you", 0), parameters.Number("opponents", 0));

    public override void Resolve(EffectContext context, Parameters parameters) { }

    public override string Describe(Parameters parameters, EffectText text)
    {
        // The sign picks the wording and is then dropped: -2 gives "{2} less" and 3 gives "{3}
        // more". Doubled braces print literal braces.
        string Change(int amount) => amount >= 0 ? $"{{{amount}}} more" : $"{{{-amount}}} less";
        // A side whose amount is zero becomes null and OfType<string> removes it, so only nonzero
        // sides are described.
        return EffectText.List(new[]
        {
            parameters.You != 0 ? $"flashback costs you pay cost {Change(parameters.You)}" : null,
            parameters.Opponents != 0 ? $"flashback costs your opponents pay cost {Change(parameters.Opponents)}" : null
        }.OfType<string>());
    }
}

/// <summary>Buyback costs the controller pays cost less, by a generic amount (1 unless given).</summary>
public sealed class BuybackCostsLessEffect : Effect<int>
{
    public override EffectKind Kind => EffectKind.BuybackCostsLess;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    protected override int ReadParameters(ScriptParameters parameters) => parameters.Number("amount", 1);

    public override void Resolve(EffectContext context, int parameters) { }

    /// <summary>
    /// An amount of 2 reads "buyback costs cost {2} less". A negative amount is printed with its
    /// minus sign.
    /// </summary>
    public override string Describe(int parameters, EffectText text) => $"buyback costs cost {{{parameters}}} less";
}
