using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Ai;

/// <summary>Chooses the spell to cast in the AI's own main phase.</summary>
internal sealed class CastPlanner(MistakeRoller mistakes)
{
    /// <summary>
    /// The costliest castable spell first (cheapest first when sequencing slips), skipping spells the AI
    /// avoids and targeted spells with nothing worth aiming at.
    /// </summary>
    public PlannedPlay? Choose(DuelView view, IReadOnlyList<GameAction> legal)
    {
        var plays = Aiming.Plays(view, legal).Where(play => play.Action.Kind == GameActionKind.CastSpell && !play.Ability.AiAvoids).ToList();
        var ordered = mistakes.Slips(AiMistake.PoorSequencing, view.TurnNumber)
            ? plays.OrderBy(play => play.Source.ManaValue)
            : plays.OrderByDescending(play => play.Source.ManaValue);
        foreach (var play in ordered)
        {
            Target? target = null;
            if (play.Ability.HasTarget)
            {
                target = play.Ability.IsHarmful
                    ? Aiming.Harm(view, play, loosely: mistakes.Slips(AiMistake.LooseRemoval, play.Source.Id))
                    : Aiming.Help(view, play);
                if (target is null)
                    continue;
            }
            var x = play.Ability.CostHasX ? Math.Max(0, BoardFacts.AvailableMana(view, view.ViewerSeat) - play.Source.ManaValue) : (int?)null;
            return new PlannedPlay(play.Action, target, X: x);
        }
        return null;
    }
}

/// <summary>Picks what a spell or ability should aim at.</summary>
internal static class Aiming
{
    /// <summary>The legal casts and activations with their cards and abilities.</summary>
    public static List<Play> Plays(DuelView view, IReadOnlyList<GameAction> legal) =>
    [
        .. legal.Where(action => action.Kind is GameActionKind.CastSpell or GameActionKind.ActivateAbility)
            .Select(action => BoardFacts.FindCard(view, action.ObjectId) is { } source
                && source.Abilities.ElementAtOrDefault(action.AbilityIndex) is { } ability
                    ? new Play(action, source, ability)
                    : null)
            .OfType<Play>(),
    ];

    /// <summary>Whether the ability can aim at the card: its target types, and no shroud or foreign hexproof.</summary>
    public static bool Reaches(DuelView view, AbilityView ability, CardView card) =>
        (ability.TargetTypes == Content.CardTypes.None || (card.Types & ability.TargetTypes) != 0)
        && !card.Keywords.Contains("shroud")
        && !(card.Keywords.Contains("hexproof") && card.Controller != view.ViewerSeat);

    /// <summary>
    /// A harmful aim: the most valuable opposing permanent it reaches (one its damage kills, for a
    /// damage ability), else the weakest opponent when players can be targeted. Loosely, the least
    /// valuable one instead.
    /// </summary>
    public static Target? Harm(DuelView view, Play play, bool loosely = false)
    {
        var ability = play.Ability;
        var deals = ability.EffectKinds.Contains(Rules.Effects.EffectKind.DealDamage) || ability.Effect == Rules.Effects.EffectKind.DealDamage;
        var foes = view.Battlefield.Where(card => !BoardFacts.IsAlly(view, card.Controller) && Reaches(view, ability, card)
            && (!deals || !card.IsCreature || ability.Amount + card.Damage >= (card.Toughness ?? 0))).ToList();
        var best = loosely ? foes.MinBy(BoardFacts.Value) : foes.MaxBy(BoardFacts.Value);
        var hitsPlayers = ability.TargetKind is TargetKind.Player or TargetKind.Opponent or TargetKind.Any or TargetKind.PlayerOrObject;
        var weakest = BoardFacts.WeakestOpponent(view);
        if (hitsPlayers && (best is null || deals && ability.Amount >= weakest.Life))
            return Target.Player(weakest.Seat);
        return best is null || ability.TargetKind is TargetKind.Player or TargetKind.Opponent ? null : Target.Object(best.Id);
    }

    /// <summary>A helpful aim: the viewer's most valuable creature it reaches, or the viewer when it aims at players.</summary>
    public static Target? Help(DuelView view, Play play) =>
        play.Ability.TargetKind is TargetKind.Player or TargetKind.Any or TargetKind.PlayerOrObject && !BoardFacts.Creatures(view, false).Any(card => card.Controller == view.ViewerSeat)
            ? Target.Player(view.ViewerSeat)
            : BoardFacts.Creatures(view, false).Where(card => card.Controller == view.ViewerSeat && Reaches(view, play.Ability, card))
                .MaxBy(BoardFacts.Value) is { } own ? Target.Object(own.Id) : null;
}
