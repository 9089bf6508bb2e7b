/*
 * Implements ante-related effects. AnteTopEffect moves the top library card of each selected
 * player into the ante through the engine. ExchangeAnteEffect swaps one of the controller's ante
 * cards with the top of their library, asking which card when there is more than one and finishing
 * in Continue. AnteRules flags a card definition whose abilities contain any of several ante or
 * ownership-trading effect kinds.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class AnteTopEffect : Effect<PlayersParameters>
{
    public override EffectKind Kind => EffectKind.AnteTop;

    protected override PlayersParameters ReadParameters(ScriptParameters parameters) => PlayersParameters.Read(parameters, "you");

    public override void Resolve(EffectContext context, PlayersParameters parameters)
    {
        // Every seat the reference selects antes once, and the controller is passed to the engine
        // along with it.
        foreach (var seat in context.Players(parameters.Who).ToList())
            context.Engine.AnteTopCard(seat, context.Controller);
    }

    public override string Describe(PlayersParameters parameters, EffectText text) =>
        text.Does(parameters.Who, "ante the top card of their library") ?? "";
}

public sealed class ExchangeAnteEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.ExchangeAnte;

    public override void Resolve(EffectContext context, Nothing parameters)
    {
        var ante = context.State.Player(context.Controller).Antes;
        // With an empty ante there is nothing to exchange, so the effect does nothing.
        if (ante.Count is 0) return;

        if (ante.Count > 1)
        {
            // The options are the ante cards' names in ante order, so the answered index maps
            // straight onto the index passed to ExchangeAnte in Continue.
            context.Ask(new PendingRequest
            {
                Kind = PendingRequestKind.ChooseMode,
                Seat = context.Controller,
                Options = ante.Select(card => card.Name).ToList(),
                Prompt = $"{context.Item.SourceDefinition.Name}: choose the ante card to exchange."
            }, EffectProgress.Start);
            return;
        }

        // A single ante card is exchanged at index 0 without asking.
        context.Engine.ExchangeAnte(context.Controller, 0);
    }

    public override void Continue(EffectContext context, Nothing parameters, EffectProgress progress) =>
        context.Engine.ExchangeAnte(context.Controller, context.Answer ?? 0);

    public override string Describe(Nothing parameters, EffectText text) => "exchange a card you own in the ante with the top card of your library";
}

/// Recognizes cards that need the ante zone.
public static class AnteRules
{
    /// <summary>
    /// True when any effect of any ability has one of these seven kinds; a card with no abilities
    /// gives false.
    /// </summary>
    public static bool UsesAnte(CardDefinition card) => card.Abilities.Any(ability => ability.Effects.Any(effect => effect.Kind is
        EffectKind.AnteTop or EffectKind.ExchangeAnte or EffectKind.AnteSelf or EffectKind.TradeOwnership
        or EffectKind.TradeRandomCard or EffectKind.AnteForLife or EffectKind.ExchangeOwnership));
}
