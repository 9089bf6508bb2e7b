/*
 * Makes each player picked by the who reference (default each_player) discard their whole hand
 * through the engine's discard call.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class DiscardHandEffect : Effect<PlayersParameters>
{
   public override EffectKind Kind => EffectKind.DiscardHand;

   protected override PlayersParameters ReadParameters(ScriptParameters parameters) => PlayersParameters.Read(parameters, "each_player");

   public override void Resolve(EffectContext context, PlayersParameters parameters)
   {
      // The seats are snapshotted so discarding can't disturb the enumeration.
      foreach (int seat in context.Players(parameters.Who).ToList())
      {
         // ToArray fixes the hand's ids before any card leaves the hand.
         context.Engine.Discard(seat, context.State.Player(seat).Hand.ToArray());
      }
   }

   /// <summary>
   /// Falls back to empty text when Does yields null.
   /// </summary>
   public override string Describe(PlayersParameters parameters, EffectText text) => text.Does(parameters.Who, "discard their hand") ?? "";
}
