/*
 * Swaps control of randomly picked permanents between each affected player and a random opponent.
 * For each player it rolls one of their artifacts, creatures or lands, then an opponent, then one
 * of that permanent's exchangeable types. It then takes a random permanent of that type from the
 * opponent. The swap is made as two control-layer continuous effects from the source, each giving
 * one permanent the other's controller.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Each affected player exchanges control of a random artifact, creature or land with a random permanent of a shared type controlled by a random opponent.</summary>
public sealed class ExchangeRandomControlEffect : Effect<PlayersParameters>
{
    // The permanent types that can be exchanged.
    private static readonly CardTypes[] ExchangedTypes = [CardTypes.Artifact, CardTypes.Creature, CardTypes.Land];

    public override EffectKind Kind => EffectKind.ExchangeRandomControl;

    protected override PlayersParameters ReadParameters(ScriptParameters parameters) => PlayersParameters.Read(parameters, "that_player");

    public override void Resolve(EffectContext context, PlayersParameters parameters)
    {
        var state = context.State;
        var engine = context.Engine;
        var random = state.Random;
        Func<int, GameObject> objectFor = id => state.Objects[id];
        foreach (int seat in context.Players(parameters.Who).ToList())
        {
            // Lists the battlefield permanents the given seat controls that have any of the given
            // types, judged by current characteristics from the engine.
            List<GameObject> own(int controller, CardTypes types) => state.Battlefield.Select(objectFor).Where(
                permanent => permanent.Controller == controller
                             && (engine.CharacteristicsOf(permanent).Types & types) != 0)
                .ToList();

            var mine = own(seat, CardTypes.Artifact | CardTypes.Creature | CardTypes.Land);
            var opponents = state.LivePlayers.Where(player => state.AreOpponents(seat, player.Seat))
                .Select(player => player.Seat)
                .ToList();
            // A player with no exchangeable permanent or no live opponent is skipped before any
            // roll is made.
            if (mine.Count == 0 || opponents.Count == 0)
                continue;
            // The permanent given is rolled first, then the opponent, then one
            // of the given permanent's types that the taken one must share.
            var given = mine[random.NextInt(mine.Count)];
            // This list can't be empty: given came from mine, so it has at least one of the three
            // exchanged types.
            var possible = ExchangedTypes
                .Where(type => (engine.CharacteristicsOf(given).Types & type) != 0).ToList();
            int opponent = opponents[random.NextInt(opponents.Count)];
            var available = own(opponent, possible[random.NextInt(possible.Count)]);
            // If the opponent has nothing of the rolled type, this player gets no exchange;
            // nothing is rerolled.
            if (available.Count == 0)
                continue;
            var theirs = available[random.NextInt(available.Count)];
            // Both controllers are captured before either effect is added.
            int controllerNow = given.Controller;
            int theirControllerNow = theirs.Controller;
            engine.AddContinuousEffect(context.SourceObjectId, [given.Id],
                [new ContinuousModification(EffectLayer.Control) { SetController = theirControllerNow }]);
            engine.AddContinuousEffect(context.SourceObjectId, [theirs.Id],
                [new ContinuousModification(EffectLayer.Control) { SetController = controllerNow }]);
        }
    }

    public override string Describe(PlayersParameters parameters, EffectText text) =>
        text.Does(parameters.Who, "exchange") + " control of a random permanent with a random opponent";
}
