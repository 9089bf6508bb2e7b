/*
 * Holds two harmful effects that both default to a target player. One asks the engine to tap each
 * selected player's mana lands. The other clears each selected player's mana pool. Neither removes
 * mana or lands directly; the first relies on TapManaLands and the second on the pool's Clear.
 */
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class TapLandsEffect : Effect<PlayersParameters>
{
   public override EffectKind Kind => EffectKind.TapLands;

   public override bool IsHarmful => true;

   protected override PlayersParameters ReadParameters(ScriptParameters parameters) => PlayersParameters.Read(parameters, "target");

   public override void Resolve(EffectContext context, PlayersParameters parameters)
   {
      foreach (int seat in context.Players(parameters.Who).ToList())
      {
         // The engine decides which lands count as mana lands and how they get tapped.
         context.Engine.TapManaLands(seat);
      }
   }

   /// <summary>
   /// Builds text such as "tap all lands" followed by the player phrase and "control".
   /// </summary>
   public override string Describe(PlayersParameters parameters, EffectText text) => "tap all lands " + text.Does(parameters.Who, "control");
}

/// <summary>
/// Empties a player's mana pool.
/// </summary>
public sealed class EmptyManaPoolEffect : Effect<PlayersParameters>
{
   public override EffectKind Kind => EffectKind.EmptyManaPool;

   public override bool IsHarmful => true;

   protected override PlayersParameters ReadParameters(ScriptParameters parameters) => PlayersParameters.Read(parameters, "target");

   public override void Resolve(EffectContext context, PlayersParameters parameters)
   {
      foreach (int seat in context.Players(parameters.Who))
      {
         // Clears the pool directly on the player's state rather than through the engine.
         context.State.Player(seat).ManaPool.Clear();
      }
   }

   public override string Describe(PlayersParameters parameters, EffectText text) => text.Does(parameters.Who, "lose") + " all unspent mana";
}
