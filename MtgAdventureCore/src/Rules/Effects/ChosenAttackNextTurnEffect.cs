/*
 * Makes the players picked by the who reference (default target) force chosen creatures to attack
 * on their next turn. Resolve gathers the creature ids from the what reference once. It then adds
 * that list to ChosenAttackersNextTurn for each of those players, and Describe words the same
 * rule.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ChosenAttackNextTurnEffect : Effect<ChosenAttackNextTurnEffect.Parameters>
{
   public override EffectKind Kind => EffectKind.ChosenAttackNextTurn;

   public override bool IsHarmful => true;

   protected override Parameters ReadParameters(ScriptParameters parameters)
   {
      return new Parameters(parameters.Reference("who", "target"), parameters.Reference("what", "chosen"));
   }

   public override void Resolve(EffectContext context, Parameters parameters)
   {
      // Materialised once, so every affected player gets the same list instance rather than a
      // re-evaluated reference.
      var chosen = context.Objects(parameters.What).Select(creature => creature.Id).ToList();
      foreach (int seat in context.Players(parameters.Who))
      {
         context.State.Player(seat).ChosenAttackersNextTurn.Add(chosen);
      }
   }

   public override string Describe(Parameters parameters, EffectText text)
   {
      return $"during {text.Who(parameters.Who)}'s next turn, {text.Who(parameters.What)} attack if able and other creatures can't attack";
   }

   public sealed record Parameters(Reference Who, Reference What);
}
