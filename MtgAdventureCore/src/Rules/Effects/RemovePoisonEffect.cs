/*
 * Clears poison counters from each player picked by the who reference (default target).
 * DoesNothing lets callers see when no such player has poison.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Removes all poison counters.
/// </summary>
public sealed class RemovePoisonEffect : Effect<Reference>
{
   public override EffectKind Kind => EffectKind.RemovePoison;

   protected override Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("who", "target");

   public override void Resolve(EffectContext context, Reference who)
   {
      foreach (int seat in context.Players(who))
      {
         context.Engine.RemovePoison(seat);
      }
   }

   public override bool DoesNothing(EffectContext context, Reference who)
   {
      // True when every resolved player has zero poison, and also when no player is resolved.
      return context.Players(who).All(seat => context.State.Player(seat).Poison == 0);
   }

   public override string Describe(Reference who, EffectText text) => text.Does(who, "lose") + " all poison counters";
}
