using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Ai;

/// <summary>
/// Responses and opponent-turn play: instant-speed plays from any zone, including non-cast card activations, plus counterspells.
/// </summary>
internal sealed partial class InstantPlanner
{
/// <summary>
/// Walks the activations in list order and returns the first one whose check passes, so the order
/// of the checks is their priority. Returning null passes. isMyTurn and isOpponentsTurn are passed
/// separately, so both can be false on a third player's turn.
/// </summary>
PlannedPlay Abilities(DuelView view, List<Play> plays, bool isMyTurn, bool isOpponentsTurn)
{
var creatures = BoardFacts.Creatures(view, false);
// True at the end step of the turn just before ours. Most "do it at instant speed" plays wait for
// this window so the mana they use is not needed again until our own untap.
var atOwnEnd = isOpponentsTurn && view.Step == Step.End;
foreach (var play in plays.Where(play => play.Action.Kind == GameActionKind.ActivateAbility))
{
var ability = play.Ability;
var source = play.Source;
// A tapped permanent's self-untap fires in its controller's upkeep.
if (ability is { Effect: EffectKind.Untap, HasTarget: false } && source.IsTapped && isMyTurn && view.Step == Step.Upkeep)
return new(play.Action);
// An attachment's own untap readies its tapped creature once combat is over.
if (ability is { Effect: EffectKind.Untap, HasTarget: false }
    && source.AttachedToId is not null
    && Protected(view, source) is { } host && host.IsTapped && host.IsCreature
    && isMyTurn && view.Step is Step.EndOfCombat or Step.PostcombatMain or Step.End)
    return new(play.Action);
// An equip waits for the first main phase, and only while the hand stays castable.
if (ability is { Effect: EffectKind.Attach, HasTarget: true } && source.AttachedToId is null
    && isMyTurn && view.Step == Step.PrecombatMain
    && BoardFacts.LeavesManaForHand(view, ability.ManaCost) && EquipHost(view) is { } equipHost)
    return new(play.Action, Target.Object(equipHost.Id));
// "Become an Aura" (Licid): attach it to a host on the first main phase.
if (ability.Effect == EffectKind.BecomeAura && isMyTurn && view.Step == Step.PrecombatMain
    && LicidHost(view, source) is { } licidHost)
    return new(play.Action, Target.Object(licidHost.Id));
// After combat, untap a creature so it stands ready to block.
if (ability is { Effect: EffectKind.Untap, IsHarmful: false }
    && (ability.HasTarget || ability.FilterTypes == 0) && !IsProvoke(ability)
    && isMyTurn && view.Step == Step.EndOfCombat && BoardFacts.LeavesManaForHand(view, ability.ManaCost)
    && ReadiedBlocker(view, play) is { } walker)
    return Aimed(play, walker, 1);
if (ability is { Effect: EffectKind.ChooseObjects, FilterZone: Zone.Library, Destination: Zone.Hand }) // search at the opponent's end step
{
    // Continue rather than fall through: a library search that fails its timing must not reach the
    // generic checks further down.
    if (!atOwnEnd || !IsWorthSearching(view, play)) continue;
    return new(play.Action);
}
if (ability is { Effect: EffectKind.ChooseObjects, FilterZone: Zone.Library, Destination: Zone.Battlefield })
{
    if (!atOwnEnd || BoardFacts.Me(view).LibraryCount <= 0
        || (ability.SacrificeTypes & CardTypes.Land) != 0 && BoardFacts.LandCount(view, view.ViewerSeat) <= 5) continue;
    return new(play.Action); // put onto the battlefield at the opponent's end step
}
if (ability is { Effect: EffectKind.ChooseObjects, FilterZone: Zone.Hand, Destination: Zone.Battlefield })
{
    if (!isMyTurn || !view.Step.IsMain() || ability.LosesTarget
        || !view.Hand.Any(card => PlannedPlay.FitsFilter(ability, card) && card.ManaValue > ability.ManaCost)) continue;
    return new(play.Action); // put a card from hand that costs more than the ability
}
if (ability is { Effect: EffectKind.MoveZone, HasTarget: false, FilterZone: Zone.Graveyard, Destination: Zone.Hand })
{
    // An ability that wants a creature that died this turn may fire at any player's end step,
    // since the death can happen on either turn. Any other return waits for the opponent's end
    // step.
    if (!(ability.FilterRequiresDiedThisTurn ? view.Step == Step.End : atOwnEnd) || !IsWorthReturning(view, play)) continue;
    return new(play.Action);
}
// A return from the graveyard to the battlefield: an upkeep-only one in the upkeep, any other in a main phase.
var onlyUpkeepReturn = (ability.Limits & ActivationLimits.OnlyYourUpkeep) != 0;
if (ability is { Effect: EffectKind.MoveZone, HasTarget: false, Destination: Zone.Battlefield }
    && (ability.Limits & ActivationLimits.FromGraveyard) != 0)
{
    if (!isMyTurn) continue;
    if (!(onlyUpkeepReturn ? view.Step == Step.Upkeep : view.Step.IsMain())
        || !BoardFacts.LeavesManaForHand(view, ability.ManaCost)) continue;
    // With a land in the sacrifice the land count decides. Otherwise the sacrificed permanents
    // must be worth strictly less than the returned source.
    if (!((ability.SacrificeTypes & CardTypes.Land) != 0
        ? BoardFacts.LandCount(view, view.ViewerSeat) > 5 // a land sacrifice only above five lands
        : SacrificedWorth(view, play) < BoardFacts.Value(source))) continue; // the sacrifice must be worth less than the return
    return new(play.Action);
}
if (ability is { Effect: EffectKind.AddCounter, HasTarget: false, IsHarmful: false, CounterAmount: not null }
    && onlyUpkeepReturn) // an upkeep-only counter waits for the upkeep
{
    if (isMyTurn && view.Step == Step.Upkeep && IsWorthRecharging(view, play)) return new(play.Action);
    continue;
}
var selfTargeted = !ability.HasTarget || ability.TargetKind == TargetKind.Opponent;
if (ability is { Effect: EffectKind.AddCounter or EffectKind.CreateToken, IsHarmful: false } && selfTargeted && atOwnEnd) return new(play.Action);
// A targeted counter: an upkeep-only one in the upkeep, any other at the opponent's end step; a
// sacrifice in the cost only when there is a spare permanent to give.
if (ability is { Effect: EffectKind.AddCounter, HasTarget: true, IsHarmful: false }
    && (onlyUpkeepReturn ? isMyTurn && view.Step == Step.Upkeep : atOwnEnd)
    && (ability.SacrificeTypes == CardTypes.None || PlayPurpose.HasSpareSacrifice(view, source, ability)))
    return new(play.Action);
if (ability is { Effect: EffectKind.AddKeyword, HasTarget: true, IsHarmful: false } && onlyUpkeepReturn // upkeep-only grant, only when shroud is granted
    && isMyTurn && view.Step == Step.Upkeep && ability.GrantedKeywords.Contains("shroud")
    && Shrouds(view, play) is { } shrouded)
    return new(play.Action, Target.Object(shrouded.Id));
if (ability is { DamageBack: not null, HasTarget: true }) // a fight: only where a creature of ours wins it
{
    // Fights happen only at the opponent's end step or at our own beginning of combat, and only
    // when Fight finds a creature of ours to use.
    if (!atOwnEnd && !(isMyTurn && view.Step == Step.BeginningOfCombat)) continue;
    if (Fight(view, play, creatures) is { } own) return new(play.Action, Target.Object(own.Id));
    continue;
}
if (ability is { Effect: EffectKind.Untap, HasTarget: true, IsHarmful: false } && (ability.TargetTypes & CardTypes.Land) != 0
    && isMyTurn && view.Step.IsMain() && UntapsLandForCast(view) is { } land) // untap a land to cast more this turn
    return new(play.Action, Target.Object(land.Id));
if (ability is { TargetsGraveyard: true, IsHarmful: false, Destination: Zone.Battlefield, SacrificesInCost: true })
{
    if (!isMyTurn || !view.Step.IsMain()) continue;
    var reanimated = Reanimates(view, play);
    if (reanimated is null) continue;
    return new(play.Action, Target.Object(reanimated.Id));
}
if (ability is { TargetsGraveyard: true } && (!ability.IsHarmful || ability.Destination == Zone.Exile)
    && GraveyardAim(view, play, atOwnEnd) is { } graveyardPlay)
    return graveyardPlay;
// Removes counters from a permanent that is not an ally's, on a turn that is not ours.
if (ability.Effect == EffectKind.RemoveCounter && !BoardFacts.IsAlly(view, source.Controller) && !isMyTurn)
    return new(play.Action);
if (ability.Effect == EffectKind.TurnFaceUp)
{
    // Turning face up happens during declare blockers on any turn, or in our own main phase.
    if (view.Step != Step.DeclareBlockers && !(isMyTurn && view.Step.IsMain())) continue;
    return new(play.Action);
}
if (ability.Effect == EffectKind.Suspend) // only what cannot simply be cast soon
{
    var castable = plays.Any(other => other.Action.Kind == GameActionKind.CastSpell && other.Action.ObjectId == play.Action.ObjectId);
    // Sorcery-speed suspend also needs an empty stack. The card is skipped when it can be cast
    // now, or when its mana value is at most lands + 1. For example, with 4 lands a 5-drop is
    // skipped and a 6-drop is suspended. A zero mana-value card is never skipped by that bound.
    if (!((ability.Limits & ActivationLimits.SorcerySpeed) != 0 ? isMyTurn && view.Step.IsMain() && view.Stack.Count == 0 : atOwnEnd)
        || castable || source.ManaValue != 0 && source.ManaValue <= BoardFacts.LandCount(view, view.ViewerSeat) + 1) continue;
    return new(play.Action);
}
if (ability.Effect == EffectKind.CastSelfFaceDown) // face down only when it cannot be cast face up
{
    // Face down only when the face-up cost is more than the mana available right now.
    if (!isMyTurn || !view.Step.IsMain() || view.Stack.Count != 0 || source.ManaValue <= BoardFacts.AvailableMana(view, view.ViewerSeat)) continue;
    return new(play.Action);
}
if (ability is { Effect: EffectKind.MoveZone, Destination: Zone.Battlefield }
    && (ability.Limits & (ActivationLimits.FromHand | ActivationLimits.AfterBlockers)) == (ActivationLimits.FromHand | ActivationLimits.AfterBlockers))
{
    // Ninjutsu-style swaps need the full cost in available mana at declare blockers on our turn,
    // plus a swap candidate.
    if (!isMyTurn || view.Step != Step.DeclareBlockers || BoardFacts.AvailableMana(view, view.ViewerSeat) < ability.ManaCost
        || NinjutsuSwap(view, source) is null) continue;
    return new(play.Action);
}
if ((ability.Limits & ActivationLimits.Cycling) != 0)
{
    // Reads as !atOwnEnd || (!worth && !dead): cycle at the opponent's end step when either reason
    // holds.
    if (!atOwnEnd || !IsWorthCycling(view, source) && !IsDeadSpell(view, source, plays)) continue;
    return new(play.Action);
}
if ((ability.Effect == EffectKind.Draw || ability is { Effect: EffectKind.ChooseRandomObjects, Destination: Zone.Hand, HasTarget: false })
    && (atOwnEnd || isMyTurn && view.Step == Step.Draw && BoardFacts.LeavesManaForHand(view, ability.ManaCost)))
    return new(play.Action);
if (ability.Effect == EffectKind.TakeFromTop && ability.EffectKinds.Contains(EffectKind.Draw) && atOwnEnd)
    return new(play.Action, ability.HasTarget ? Target.Player(BoardFacts.WeakestOpponent(view).Seat) : null);
if (ability.Effect == EffectKind.RevealTop && ability.EffectKinds.Contains(EffectKind.MoveZone) && atOwnEnd)
    return new(play.Action);
if (ability is { Effect: EffectKind.GainLife } && selfTargeted && atOwnEnd && BoardFacts.LeavesManaForHand(view, ability.ManaCost))
    return new(play.Action);
// Cast the top instant or sorcery of the graveyard when both costs fit.
if (ability.Effect == EffectKind.CastFromGraveyardTop && isMyTurn && view.Step.IsMain()
    && view.Players[view.ViewerSeat].Graveyard.LastOrDefault() is { } top
    && (top.Types & (CardTypes.Instant | CardTypes.Sorcery)) != 0
    && !top.Abilities.Any(spell => spell.AiAvoids)
    && BoardFacts.AvailableMana(view, view.ViewerSeat) >= ability.ManaCost + top.ManaValue)
    return new(play.Action);
if (ability is { Effect: EffectKind.Destroy, HasTarget: false, SacrificesInCost: false } && IsWorthDestroyingAll(view, ability, source))
    return new(play.Action);
if (ability is { Effect: EffectKind.Destroy, HasTarget: false, SacrificesInCost: true }
    && Protected(view, source) is { } attacker && attacker.IsAttacking
    && BoardFacts.IsAlly(view, attacker.Controller) && BoardFacts.IsBlocked(view, attacker.Id))
    return new(play.Action);
if (ability is { Effect: EffectKind.AddCounter, HasTarget: true, IsHarmful: true } && atOwnEnd
    && Shrinks(view, play, creatures) is { } shrunk)
    return new(play.Action, Target.Object(shrunk.Id));
if (ability is { Effect: EffectKind.SwitchPowerToughness, HasTarget: true }
    && creatures.Where(card => card.Power.GetValueOrDefault() <= 0 && Reaches(view, play, card)).MaxBy(BoardFacts.Value) is { } switched)
    return Aimed(play, switched, 1);
if (ability is { Effect: EffectKind.Untap, HasTarget: false, SacrificesInCost: true }
    && isMyTurn && view.Step.IsMain() && UntapsLandsForCast(view, ability)) // untap lands for a spell this turn
    return new(play.Action);
if (ability is { Effect: EffectKind.AddCounter, HasTarget: false, IsHarmful: false }
    && (ability.SacrificeTypes & CardTypes.Land) != 0
    && isMyTurn && view.Step.IsMain() && BoardFacts.LandCount(view, view.ViewerSeat) > 5
    && BoardFacts.LeavesManaForHand(view, ability.ManaCost + 1))
    return new(play.Action); // a land sacrifice only above five lands
if (ability is { Effect: EffectKind.GrantRule, Rule: RuleKind.CantPhaseOut, HasTarget: false }
    && atOwnEnd && BoardFacts.LeavesManaForHand(view, ability.ManaCost))
    return new(play.Action);
if (ability is { Effect: EffectKind.MoveZone, HasTarget: false, FilterTypes: 0, Destination: Zone.Hand }
    && Protected(view, source) is { } doomed
    && (BoardFacts.IsAlly(view, doomed.Controller) || source.AttachedToId is not null)
    && Danger.IsDoomed(view, doomed)) // Drop now when it is about to die
    return new(play.Action);
if (ability is { Effect: EffectKind.CastCreaturesAsThoughFlash }
    && atOwnEnd && view.Hand.Any(card => card.IsCreature
        && card.ManaValue + ability.ManaCost <= BoardFacts.AvailableMana(view, view.ViewerSeat) - (source.IsLand ? 1 : 0)))
    return new(play.Action); // flash in a creature at the opponent's end step
// Regenerate a doomed permanent that has no shield yet.
if (ability is { Effect: EffectKind.Regenerate, HasTarget: false }
    && Protected(view, source) is { } mended
    && mended.RegenerationShields == 0 && Danger.IsDoomed(view, mended, true))
    return new(play.Action);
// Phase out an own permanent that is about to die.
if (ability is { Effect: EffectKind.PhaseOut, HasTarget: false }
    && Protected(view, source) is { } flinched
    && BoardFacts.IsAlly(view, flinched.Controller) && Danger.IsDoomed(view, flinched))
    return new(play.Action);
if (ability is { IsHarmful: true, HasTarget: false, Effect: 0 }) // all target-less sweeps, opponent turns included
{
    if (!IsWorthSweeping(view, ability, creatures)) continue;
    return new(play.Action);
}
// Change a land's type in the opponent's upkeep, on the land whose change denies them most.
// Abilities that sacrifice, discard or pay X stay out.
if (ability is { HasTarget: true, SacrificesInCost: false, DiscardsInCost: false, CostHasX: false }
    && ability.EffectKinds.Contains(EffectKind.SetLandType) && (ability.TargetTypes & CardTypes.Land) != 0)
{
    // The check runs only in the active opponent's upkeep and only while they hold cards.
    // Otherwise the default leaves recipient null and the ability is skipped.
    var (recipient, denial) = isOpponentsTurn && view.Step == Step.Upkeep && view.Players[view.ActiveSeat].HandCount > 0
        ? view.Battlefield.Where(card => card.IsLand && card.Controller == view.ActiveSeat && Reaches(view, play, card))
            .Select(card => (card, denial: PlayPurpose.LandDenial(view, card, ability.LandType))).OrderByDescending(entry => entry.denial).FirstOrDefault()
        : default;
    // A denial score below 2 is not worth the activation.
    if (recipient is { } && denial >= 2) return Aimed(play, recipient, 1);
    continue;
}
if (ability is { Effect: EffectKind.Tap, IsHarmful: true, HasTarget: true }
    && (ability.TargetTypes & CardTypes.Land) != 0 && (ability.TargetTypes & CardTypes.Creature) == 0)
{
    // Tap the opponent's lands only in their upkeep.
    if (!isOpponentsTurn || view.Step != Step.Upkeep) continue;
    var targets = LandsToTap(view, play);
    if (targets is null || targets.Count == 0) continue;
    // The first land is the main target and the rest go as extra targets; the count matches the
    // number of lands chosen.
    return new(play.Action, targets[0], [.. targets.Skip(1)], targets.Count);
}
// Only targeted harmful abilities get past here. Any beneficial or untargeted ability not matched
// above is never used.
if (!ability.HasTarget || !ability.IsHarmful) continue;
// Without an upkeep-only limit the aim is made at the opponent's end step; an upkeep-only ability
// is aimed in our own upkeep.
var foe = HarmfulAim(view, ability, play, creatures, (ability.Limits & ActivationLimits.OnlyYourUpkeep) == 0 ? atOwnEnd : isMyTurn && view.Step == Step.Upkeep);
if (foe is null) continue;
return new(play.Action, foe);
}
// No activation is worth using, so pass.
return null;
}
}
