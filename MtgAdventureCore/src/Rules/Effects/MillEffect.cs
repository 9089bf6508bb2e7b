/*
 * Moves cards from the top of libraries into graveyards. There are two modes: a fixed count, which
 * can repeat while the milled batch shares a color, and an until filter, which stops early at the
 * first matching card. Cards that don't end up in a graveyard aren't counted as milled. The ids
 * gathered across all players go to the context's chosen objects.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class MillEffect : Effect<MillEffect.Parameters>
{
   public override EffectKind Kind => EffectKind.Mill;

   public override bool IsHarmful => true;

   protected override Parameters ReadParameters(ScriptParameters parameters)
   {
      // Only "never" and "shared_color" are accepted; any other value fails parsing.
      bool repeats = parameters.Text("repeat", "never") switch
      {
         "never" => false,
         "shared_color" => true,
         var value => throw new FormatException("mill repeats never or while shared_color, not '" + value + "'")
      };
      PlayerAmountParameters mill = PlayerAmountParameters.Read(parameters, "target");
      string? until = parameters.OptionalText("until");
      return new Parameters(mill, until is null ? null : CardFilter.Parse(until), repeats);
   }

   public override void Resolve(EffectContext context, Parameters parameters)
   {
      // Evaluated once, so every player mills the same count, and each repeat uses it too.
      int amount = parameters.Mill.Amount.Evaluate(context);
      var allMilled = new List<int>();
      foreach (int seat in context.Players(parameters.Mill.Who).ToList())
      {
         if (parameters.Until is null)
         {
            List<int> milled;
            do
            {
               milled = new List<int>();
               // The library's top is its last element, so this takes the top amount cards topmost
               // first; ToList snapshots them before moves alter the library.
               foreach (int id in context.State.Player(seat).Library.TakeLast(amount).Reverse().ToList())
               {
                  int destination = context.Engine.MoveObject(id, Zone.Graveyard);
                  // MoveObject returns the card's resulting id, and only a card that exists and
                  // sits in the graveyard counts as milled.
                  if (context.State.Objects.TryGetValue(destination, out var card) && card.Zone == Zone.Graveyard)
                  {
                     milled.Add(destination);
                  }
               }
               allMilled.AddRange(milled);
            }
            while (parameters.RepeatsWhileSharingColor && amount > 1 && milled.Count == amount && SharesColor(context, milled));
         }
         else
         {
            // Continues until a matching card has been milled, the amount is reached, or the library runs out.
            List<int> library = context.State.Player(seat).Library;
            FilterContext filterContext = context.FilterContext();
            int accounted = 0;
            // Stops once amount graveyard-bound cards are counted or the library is empty.
            while (accounted < amount && library.Count > 0)
            {
               GameObject milled = context.State.Objects[context.Engine.MoveObject(library[^1], Zone.Graveyard)];
               // A card that didn't reach the graveyard isn't counted toward the amount.
               if (milled.Zone != Zone.Graveyard)
               {
                  continue;
               }
               accounted++;
               // Only the matching card is recorded in this mode, and it ends this player's
               // milling.
               if (parameters.Until.MatchesAnyZone(filterContext, milled))
               {
                  allMilled.Add(milled.Id);
                  break;
               }
            }
         }
      }
      // Replaces the chosen ids with every card recorded across all seats.
      context.ChosenObjectIds = allMilled;
   }

   public override bool DoesNothing(EffectContext context, Parameters parameters) => parameters.Mill.AffectsNothing(context);

   /// <summary>
   /// Colors are combined with a bitwise AND, and a nonzero result means a color common to all.
   /// Aggregate needs a nonempty list, which the caller's amount &gt; 1 and full-count checks
   /// ensure.
   /// </summary>
   private static bool SharesColor(EffectContext context, IReadOnlyList<int> milled) =>
      milled.Select(id => context.Engine.CharacteristicsOf(context.State.Objects[id]).Colors)
            .Aggregate((shared, colors) => shared & colors) != 0;

   public override string Describe(Parameters parameters, EffectText text)
   {
      string until = parameters.Until is null ? string.Empty : ", stopping at " + FilterPhrase.Article(parameters.Until.Describe());
      string shared = parameters.RepeatsWhileSharingColor ? "; if the cards milled this way share a color, repeat this process" : string.Empty;
      return text.Does(parameters.Mill.Who, "mill " + text.Cards(parameters.Mill.Amount) + until) + shared;
   }

   /// <summary>
   /// A non-constant amount focuses as zero.
   /// </summary>
   public override EffectFocus Focus(Parameters parameters) => new EffectFocus(parameters.Mill.Amount.Constant ?? 0, null, null);

   public sealed record Parameters(PlayerAmountParameters Mill, CardFilter? Until, bool RepeatsWhileSharingColor);
}
