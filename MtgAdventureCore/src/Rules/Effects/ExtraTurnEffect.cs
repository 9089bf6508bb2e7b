/*
 * Queues one extra turn for each selected player, defaulting to "you". With loses_at_end, each
 * turn also remembers the effect's source, and Describe adds the matching loss clause to its text.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ExtraTurnEffect : Effect<ExtraTurnEffect.Parameters>
{
   public override EffectKind Kind => EffectKind.ExtraTurn;

   protected override Parameters ReadParameters(ScriptParameters parameters) =>
      new(PlayersParameters.Read(parameters, "you"), parameters.Flag("loses_at_end"));

   public override void Resolve(EffectContext context, Parameters parameters)
   {
      foreach (int seat in context.Players(parameters.Players.Who))
      {
         // The source object id is stored only when the loss clause applies; null marks a plain
         // extra turn.
         context.State.ExtraTurns.Add(new ExtraTurn(seat, parameters.LosesAtEndStep ? context.SourceObjectId : null));
      }
   }

   public override string Describe(Parameters parameters, EffectText text)
   {
      string described = text.Does(parameters.Players.Who, "take") + " an extra turn after this one";
      return parameters.LosesAtEndStep
         ? described + "; at the beginning of that turn's end step, " + text.Does(parameters.Players.Who, "lose") + " the game"
         : described;
   }

   public sealed record Parameters(PlayersParameters Players, bool LosesAtEndStep);
}
