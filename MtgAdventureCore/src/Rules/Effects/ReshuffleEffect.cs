/*
 * For each selected player (default each_player), moves the hand and graveyard, or only the
 * graveyard, into the library and then shuffles it.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ReshuffleEffect : Effect<ReshuffleEffect.Parameters>
{
   public override EffectKind Kind => EffectKind.Reshuffle;

   protected override Parameters ReadParameters(ScriptParameters parameters) =>
      new(parameters.Reference("who", "each_player"), parameters.Flag("graveyard_only"));

   public override void Resolve(EffectContext context, Parameters parameters)
   {
      foreach (int seat in context.Players(parameters.Who).ToList())
      {
         var player = context.State.Player(seat);
         // Snapshots the hand ids first, then the graveyard ids, so moving cards can't change what
         // is iterated.
         var toShuffle = (parameters.IsGraveyardOnly ? Enumerable.Empty<int>() : player.Hand).Concat(player.Graveyard).ToList();
         foreach (int id in toShuffle)
         {
            context.Engine.MoveObject(id, Zone.Library);
         }
         // Shuffling happens once per player, after all of that player's cards have arrived.
         context.Engine.ShuffleLibrary(player);
      }
   }

   public override string Describe(Parameters parameters, EffectText text) =>
      text.Does(parameters.Who, "shuffle their " + (parameters.IsGraveyardOnly ? string.Empty : "hand and ") + "graveyard into their library") ?? "";

   public sealed record Parameters(Reference Who, bool IsGraveyardOnly);
}
