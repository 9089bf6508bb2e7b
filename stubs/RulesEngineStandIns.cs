// Stand-ins for the rest of the rules engine: the effect classes EffectRegistry names that this
// project does not rebuild. Each has its kind and script verb, keeps the parameters its script gave
// it, describes itself by its verb, reports the amount and objects its script names, and changes
// nothing when it resolves. Compiled into the core library (see
// MtgAdventureCore/MtgAdventureCore.csproj and the README).
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// A stand-in effect: it reads any parameters and describes itself by its verb. The kinds that hurt
/// what they act on say so, for card analysis.
/// </summary>
public abstract class StandInEffect : Effect<ScriptParameters>
{
    private static readonly HashSet<EffectKind> HarmfulKinds =
    [
        EffectKind.DealDamage, EffectKind.Fight, EffectKind.LoseLife, EffectKind.Destroy, EffectKind.Sacrifice,
        EffectKind.Counter, EffectKind.Tap, EffectKind.Discard, EffectKind.AddPoison, EffectKind.TakeControl,
        EffectKind.ExileUntilLeaves, EffectKind.ExileSpell, EffectKind.SkipNextUntap, EffectKind.CantAttackNextTurn,
        EffectKind.DrainLife, EffectKind.DrainPower, EffectKind.PayOrDamage, EffectKind.LoseGame,
    ];

    public override bool IsHarmful => HarmfulKinds.Contains(Kind);

    protected override ScriptParameters ReadParameters(ScriptParameters parameters) => parameters;

    public override string Describe(ScriptParameters parameters, EffectText text) => EffectText.Words(Verb);

    /// <summary>The focus the script's own parameters give: a constant "amount" and the filter of "what".</summary>
    public override EffectFocus? Focus(ScriptParameters parameters) =>
        new(int.TryParse(parameters.OptionalText("amount"), out var amount) ? amount : null, parameters.OptionalReference("what")?.Filter);
}

/// <summary>Keeps the zone its script moves things to ("to", the battlefield unless given).</summary>
public sealed class MoveZoneEffect : Effect<MoveZoneEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.MoveZone;

    protected override Parameters ReadParameters(ScriptParameters parameters) => new(parameters.Word("to", Zone.Battlefield));

    /// <summary>Moving a permanent anywhere but the battlefield or the stack takes it away.</summary>
    public override bool IsHarmfulTo(Parameters parameters, Abilities.TargetSpec target) =>
        parameters.Zone is not (Zone.Battlefield or Zone.Stack);

    public override string Describe(Parameters parameters, EffectText text) =>
        EffectText.Words(Verb) + " to " + ScriptWords<Zone>.Word(parameters.Zone);

    public sealed record Parameters(Zone Zone);
}

/// <summary>Two registrations, one for the owner's library, so each has its own verb.</summary>
public sealed class PutOnTopEffect(bool hasOwner) : StandInEffect
{
    public override EffectKind Kind => EffectKind.PutOnTop;
    public override string Verb => hasOwner ? "put_on_top_of_owners_library" : "put_on_top";
}

public sealed class WandOfIthEffect : StandInEffect { public override EffectKind Kind => EffectKind.RevealRandomForLife; }

public sealed class AbilitiesCostAdditionalEffect : StandInEffect { public override EffectKind Kind => EffectKind.AbilitiesCostAdditional; }
public sealed class AbilitiesCostMoreEffect : StandInEffect { public override EffectKind Kind => EffectKind.AbilitiesCostMore; }
public sealed class AddCounterEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddCounter; }
public sealed class AddCreatureTypeEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddCreatureType; }
public sealed class AddLandTypeEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddLandType; }
public sealed class AddManaAnyColorEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddManaAnyColor; }
public sealed class AddManaCombinationEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddManaCombination; }
public sealed class AddManaOfCostEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddManaOfCost; }
public sealed class AddManaOfOneColorEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddManaOfOneColor; }
public sealed class AddPoisonEffect : StandInEffect { public override EffectKind Kind => EffectKind.AddPoison; }
public sealed class AdditionalCombatAfterThisEffect : StandInEffect { public override EffectKind Kind => EffectKind.AdditionalCombatAfterThis; }
public sealed class AdditionalCombatEffect : StandInEffect { public override EffectKind Kind => EffectKind.AdditionalCombat; }
public sealed class AdditionalLandEffect : StandInEffect { public override EffectKind Kind => EffectKind.AdditionalLand; }
public sealed class AdditionalUpkeepEffect : StandInEffect { public override EffectKind Kind => EffectKind.AdditionalUpkeep; }
public sealed class AdjustCounterEffect : StandInEffect { public override EffectKind Kind => EffectKind.AdjustCounter; }
public sealed class AllowPlayEffect : StandInEffect { public override EffectKind Kind => EffectKind.AllowPlay; }
public sealed class AnimateEffect : StandInEffect { public override EffectKind Kind => EffectKind.Animate; }
public sealed class AnteForLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.AnteForLife; }
public sealed class AnteSelfEffect : StandInEffect { public override EffectKind Kind => EffectKind.AnteSelf; }
public sealed class AnyManaNextSpellEffect : StandInEffect { public override EffectKind Kind => EffectKind.AnyManaNextSpell; }
public sealed class ArrangeTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.ArrangeTop; }
public sealed class AttachEffect : StandInEffect { public override EffectKind Kind => EffectKind.Attach; }
public sealed class AuctionEffect : StandInEffect { public override EffectKind Kind => EffectKind.Auction; }
public sealed class BalanceEffect : StandInEffect { public override EffectKind Kind => EffectKind.Balance; }
public sealed class BalancingActEffect : StandInEffect { public override EffectKind Kind => EffectKind.BalancingAct; }
public sealed class BecomeAuraEffect : StandInEffect { public override EffectKind Kind => EffectKind.BecomeAura; }
public sealed class BecomeBlockedEffect : StandInEffect { public override EffectKind Kind => EffectKind.BecomeBlocked; }
public sealed class BecomeChosenColorsEffect : StandInEffect { public override EffectKind Kind => EffectKind.BecomeChosenColors; }
public sealed class BecomeCopyEffect : StandInEffect { public override EffectKind Kind => EffectKind.BecomeCopy; }
public sealed class BidLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.BidLife; }
public sealed class BidLifeForControlEffect : StandInEffect { public override EffectKind Kind => EffectKind.BidLifeForControl; }
public sealed class BottomTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.BottomTop; }
public sealed class CamouflageEffect : StandInEffect { public override EffectKind Kind => EffectKind.Camouflage; }
public sealed class CantAttackNextTurnEffect : StandInEffect { public override EffectKind Kind => EffectKind.CantAttackNextTurn; }
public sealed class CantPlayLandsThisTurnEffect : StandInEffect { public override EffectKind Kind => EffectKind.CantPlayLandsThisTurn; }
public sealed class CastCopyEffect : StandInEffect { public override EffectKind Kind => EffectKind.CastCopy; }
public sealed class CastFaceDownEffect : StandInEffect { public override EffectKind Kind => EffectKind.CastFaceDown; }
public sealed class CastSelfFaceDownEffect : StandInEffect { public override EffectKind Kind => EffectKind.CastSelfFaceDown; }
public sealed class CastSuspendedEffect : StandInEffect { public override EffectKind Kind => EffectKind.CastSuspended; }
public sealed class CastWithMadnessEffect : StandInEffect { public override EffectKind Kind => EffectKind.CastWithMadness; }
public sealed class ChangeTargetEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChangeTarget; }
public sealed class ChangeTextEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChangeText; }
public sealed class ChooseBasicLandTypeEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseBasicLandType; }
public sealed class ChooseEachEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseEach; }
public sealed class ChooseEnteringCountersEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseEnteringCounters; }
public sealed class ChooseLandTypeEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseLandType; }
public sealed class ChooseNumberEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseNumber; }
public sealed class ChooseObjectsEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseObjects; }
public sealed class ChooseOnEntryEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseOnEntry; }
public sealed class ChooseOptionEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseOption; }
public sealed class ChoosePlayerEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChoosePlayer; }
public sealed class ChooseRandomEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseRandom; }
public sealed class ChooseSourceEffect : StandInEffect { public override EffectKind Kind => EffectKind.ChooseSource; }
public sealed class CleansingEffect : StandInEffect { public override EffectKind Kind => EffectKind.Cleansing; }
public sealed class CombatTaxEffect : StandInEffect { public override EffectKind Kind => EffectKind.CombatTax; }
public sealed class CommandEffect : StandInEffect { public override EffectKind Kind => EffectKind.Command; }
public sealed class CopySpellEffect : StandInEffect { public override EffectKind Kind => EffectKind.CopySpell; }
public sealed class CostsLessEffect : StandInEffect { public override EffectKind Kind => EffectKind.CostsLess; }
public sealed class CounterAbilityEffect : StandInEffect { public override EffectKind Kind => EffectKind.CounterAbility; }
public sealed class CounterEffect : StandInEffect { public override EffectKind Kind => EffectKind.Counter; }
public sealed class CountsAsNamedEffect : StandInEffect { public override EffectKind Kind => EffectKind.CountsAsNamed; }
public sealed class CreateCopyTokenEffect : StandInEffect { public override EffectKind Kind => EffectKind.CreateCopyToken; }
public sealed class CreateDelayedEffect : StandInEffect { public override EffectKind Kind => EffectKind.CreateDelayed; }
public sealed class CreateTokenEffect : StandInEffect { public override EffectKind Kind => EffectKind.CreateToken; }
public sealed class CulturalExchangeEffect : StandInEffect { public override EffectKind Kind => EffectKind.CulturalExchange; }
public sealed class DealDamageEffect : StandInEffect { public override EffectKind Kind => EffectKind.DealDamage; }
public sealed class DecideBlocksEffect : StandInEffect { public override EffectKind Kind => EffectKind.DecideBlocks; }
public sealed class DelayPaymentsEffect : StandInEffect { public override EffectKind Kind => EffectKind.DelayPayments; }
public sealed class DelaySpellEffect : StandInEffect { public override EffectKind Kind => EffectKind.DelaySpell; }
public sealed class DestroyEffect : StandInEffect { public override EffectKind Kind => EffectKind.Destroy; }
public sealed class DetonateCountersEffect : StandInEffect { public override EffectKind Kind => EffectKind.DetonateCounters; }
public sealed class DigEffect : StandInEffect { public override EffectKind Kind => EffectKind.Dig; }
public sealed class DiscardEffect : StandInEffect { public override EffectKind Kind => EffectKind.Discard; }
public sealed class DivideBlockersEffect : StandInEffect { public override EffectKind Kind => EffectKind.DivideBlockers; }
public sealed class DoubleManaPoolEffect : StandInEffect { public override EffectKind Kind => EffectKind.DoubleManaPool; }
public sealed class DrainLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.DrainLife; }
public sealed class DrainPowerEffect : StandInEffect { public override EffectKind Kind => EffectKind.DrainPower; }
public sealed class DrawEffect : StandInEffect { public override EffectKind Kind => EffectKind.Draw; }
public sealed class DrawUpToEffect : StandInEffect { public override EffectKind Kind => EffectKind.DrawUpTo; }
public sealed class EachChooseCreatureTypeEffect : StandInEffect { public override EffectKind Kind => EffectKind.EachChooseCreatureType; }
public sealed class EndTurnEffect : StandInEffect { public override EffectKind Kind => EffectKind.EndTurn; }
public sealed class EntersGraveyardInsteadEffect : StandInEffect { public override EffectKind Kind => EffectKind.EntersGraveyardInstead; }
public sealed class EntersIfDiscardedByOpponentEffect : StandInEffect { public override EffectKind Kind => EffectKind.EntersIfDiscardedByOpponent; }
public sealed class EntersLosingLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.EntersLosingLife; }
public sealed class EntersSacrificingEffect : StandInEffect { public override EffectKind Kind => EffectKind.EntersSacrificing; }
public sealed class EntersTappedEffect : StandInEffect { public override EffectKind Kind => EffectKind.EntersTapped; }
public sealed class EntersWithChoiceEffect : StandInEffect { public override EffectKind Kind => EffectKind.EntersWithChoice; }
public sealed class EntersWithCounterEffect : StandInEffect { public override EffectKind Kind => EffectKind.EntersWithCounter; }
public sealed class EquipsOnlyEffect : StandInEffect { public override EffectKind Kind => EffectKind.EquipsOnly; }
public sealed class EurekaEffect : StandInEffect { public override EffectKind Kind => EffectKind.Eureka; }
public sealed class ExchangeControlEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExchangeControl; }
public sealed class ExchangeGraveyardAndLibraryEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExchangeGraveyardAndLibrary; }
public sealed class ExchangeGreatestEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExchangeGreatest; }
public sealed class ExchangeLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExchangeLife; }
public sealed class ExchangeWithTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExchangeWithTop; }
public sealed class ExileSpellEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExileSpell; }
public sealed class ExileTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExileTop; }
public sealed class ExileTopWhileNamesRepeatEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExileTopWhileNamesRepeat; }
public sealed class ExileUntilLeavesEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExileUntilLeaves; }
public sealed class ExtraLandsThisTurnEffect : StandInEffect { public override EffectKind Kind => EffectKind.ExtraLandsThisTurn; }
public sealed class FightEffect : StandInEffect { public override EffectKind Kind => EffectKind.Fight; }
public sealed class FlipEffect : StandInEffect { public override EffectKind Kind => EffectKind.Flip; }
public sealed class ForgottenLoreEffect : StandInEffect { public override EffectKind Kind => EffectKind.ForgottenLore; }
public sealed class GainActivatedAbilitiesEffect : StandInEffect { public override EffectKind Kind => EffectKind.GainActivatedAbilities; }
public sealed class GainLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.GainLife; }
public sealed class GameOfChaosEffect : StandInEffect { public override EffectKind Kind => EffectKind.GameOfChaos; }
public sealed class GoblinGameEffect : StandInEffect { public override EffectKind Kind => EffectKind.GoblinGame; }
public sealed class GrantAbilityEffect : StandInEffect { public override EffectKind Kind => EffectKind.GrantAbility; }
public sealed class GrantFlashbackEffect : StandInEffect { public override EffectKind Kind => EffectKind.GrantFlashback; }
public sealed class GrantPlayerRuleEffect : StandInEffect { public override EffectKind Kind => EffectKind.GrantPlayerRule; }
public sealed class GuardEffect : StandInEffect { public override EffectKind Kind => EffectKind.Guard; }
public sealed class HandToBottomEffect : StandInEffect { public override EffectKind Kind => EffectKind.HandToBottom; }
public sealed class HauntEffect : StandInEffect { public override EffectKind Kind => EffectKind.Haunt; }
public sealed class HauntingEchoesEffect : StandInEffect { public override EffectKind Kind => EffectKind.HauntingEchoes; }
public sealed class HighTideEffect : StandInEffect { public override EffectKind Kind => EffectKind.HighTide; }
public sealed class IgnoreShroudEffect : StandInEffect { public override EffectKind Kind => EffectKind.IgnoreShroud; }
public sealed class KeepOneOfEachEffect : StandInEffect { public override EffectKind Kind => EffectKind.KeepOneOfEach; }
public sealed class LandsMakeBlueEffect : StandInEffect { public override EffectKind Kind => EffectKind.LandsMakeBlue; }
public sealed class LimDulsVaultEffect : StandInEffect { public override EffectKind Kind => EffectKind.LimDulsVault; }
public sealed class LookAtEffect : StandInEffect { public override EffectKind Kind => EffectKind.LookAt; }
public sealed class LookAtHandEffect : StandInEffect { public override EffectKind Kind => EffectKind.LookAtHand; }
public sealed class LookAtLibraryEffect : StandInEffect { public override EffectKind Kind => EffectKind.LookAtLibrary; }
public sealed class LookAtTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.LookAtTop; }
public sealed class LoseGameEffect : StandInEffect { public override EffectKind Kind => EffectKind.LoseGame; }
public sealed class LoseLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.LoseLife; }
public sealed class LoseLifeOrKeepEffect : StandInEffect { public override EffectKind Kind => EffectKind.LoseLifeOrKeep; }
public sealed class ManaClashEffect : StandInEffect { public override EffectKind Kind => EffectKind.ManaClash; }
public sealed class MaximumHandSizeEffect : StandInEffect { public override EffectKind Kind => EffectKind.MaximumHandSize; }
public sealed class MindBombEffect : StandInEffect { public override EffectKind Kind => EffectKind.MindBomb; }
public sealed class MoveCounterEffect : StandInEffect { public override EffectKind Kind => EffectKind.MoveCounter; }
public sealed class MoveCountersEffect : StandInEffect { public override EffectKind Kind => EffectKind.MoveCounters; }
public sealed class MustAttackYouNextTurnEffect : StandInEffect { public override EffectKind Kind => EffectKind.MustAttackYouNextTurn; }
public sealed class NameCardEffect : StandInEffect { public override EffectKind Kind => EffectKind.NameCard; }
public sealed class OpponentsMustTargetEffect : StandInEffect { public override EffectKind Kind => EffectKind.OpponentsMustTarget; }
public sealed class PayAnyAmountEffect : StandInEffect { public override EffectKind Kind => EffectKind.PayAnyAmount; }
public sealed class PayEachEffect : StandInEffect { public override EffectKind Kind => EffectKind.PayEach; }
public sealed class PayEffect : StandInEffect { public override EffectKind Kind => EffectKind.Pay; }
public sealed class PayOrDamageEffect : StandInEffect { public override EffectKind Kind => EffectKind.PayOrDamage; }
public sealed class PermanentsEnterTappedEffect : StandInEffect { public override EffectKind Kind => EffectKind.PermanentsEnterTapped; }
public sealed class PhaseSwapEffect : StandInEffect { public override EffectKind Kind => EffectKind.PhaseSwap; }
public sealed class PhyrexianPortalEffect : StandInEffect { public override EffectKind Kind => EffectKind.PhyrexianPortal; }
public sealed class PlayFromGraveyardEffect : StandInEffect { public override EffectKind Kind => EffectKind.PlayFromGraveyard; }
public sealed class PoxEffect : StandInEffect { public override EffectKind Kind => EffectKind.Pox; }
public sealed class PreventDamageEffect : StandInEffect { public override EffectKind Kind => EffectKind.PreventDamage; }
public sealed class PsychicBattleEffect : StandInEffect { public override EffectKind Kind => EffectKind.PsychicBattle; }
public sealed class PutAttackingEffect : StandInEffect { public override EffectKind Kind => EffectKind.PutAttacking; }
public sealed class PutThirdFromTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.PutThirdFromTop; }
public sealed class RadiateEffect : StandInEffect { public override EffectKind Kind => EffectKind.Radiate; }
public sealed class RaidingPartyEffect : StandInEffect { public override EffectKind Kind => EffectKind.RaidingParty; }
public sealed class RechooseEntryEffect : StandInEffect { public override EffectKind Kind => EffectKind.RechooseEntry; }
public sealed class RedirectDamageEffect : StandInEffect { public override EffectKind Kind => EffectKind.RedirectDamage; }
public sealed class RedistributeLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.RedistributeLife; }
public sealed class ReflectDamageEffect : StandInEffect { public override EffectKind Kind => EffectKind.ReflectDamage; }
public sealed class RegenerateEffect : StandInEffect { public override EffectKind Kind => EffectKind.Regenerate; }
public sealed class ReincarnateBlockedEffect : StandInEffect { public override EffectKind Kind => EffectKind.ReincarnateBlocked; }
public sealed class RememberEffect : StandInEffect { public override EffectKind Kind => EffectKind.Remember; }
public sealed class RemoveCounterEffect : StandInEffect { public override EffectKind Kind => EffectKind.RemoveCounter; }
public sealed class RemoveDamageEffect : StandInEffect { public override EffectKind Kind => EffectKind.RemoveDamage; }
public sealed class RepeatEffect : StandInEffect { public override EffectKind Kind => EffectKind.Repeat; }
public sealed class RetargetRandomEffect : StandInEffect { public override EffectKind Kind => EffectKind.RetargetRandom; }
public sealed class RetargetSpellEffect : StandInEffect { public override EffectKind Kind => EffectKind.RetargetSpell; }
public sealed class ReturnAttachedEffect : StandInEffect { public override EffectKind Kind => EffectKind.ReturnAttached; }
public sealed class ReturnAttachedToEffect : StandInEffect { public override EffectKind Kind => EffectKind.ReturnAttachedTo; }
public sealed class ReturnDelayedSpellEffect : StandInEffect { public override EffectKind Kind => EffectKind.ReturnDelayedSpell; }
public sealed class ReturnToHandEffect : StandInEffect { public override EffectKind Kind => EffectKind.ReturnToHand; }
public sealed class RevealDamageEachEffect : StandInEffect { public override EffectKind Kind => EffectKind.RevealDamageEach; }
public sealed class RevealHandEffect : StandInEffect { public override EffectKind Kind => EffectKind.RevealHand; }
public sealed class RevealRandomEffect : StandInEffect { public override EffectKind Kind => EffectKind.RevealRandom; }
public sealed class RevealTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.RevealTop; }
public sealed class RevealUntilEffect : StandInEffect { public override EffectKind Kind => EffectKind.RevealUntil; }
public sealed class RippleEffect : StandInEffect { public override EffectKind Kind => EffectKind.Ripple; }
public sealed class SacrificeEffect : StandInEffect { public override EffectKind Kind => EffectKind.Sacrifice; }
public sealed class SacrificeUnlessDiscardEffect : StandInEffect { public override EffectKind Kind => EffectKind.SacrificeUnlessDiscard; }
public sealed class SanctuaryEffect : StandInEffect { public override EffectKind Kind => EffectKind.Sanctuary; }
public sealed class SecretNumbersEffect : StandInEffect { public override EffectKind Kind => EffectKind.SecretNumbers; }
public sealed class SeparatePilesEffect : StandInEffect { public override EffectKind Kind => EffectKind.SeparatePiles; }
public sealed class SetColorEffect : StandInEffect { public override EffectKind Kind => EffectKind.SetColor; }
public sealed class SetLandTypeEffect : StandInEffect { public override EffectKind Kind => EffectKind.SetLandType; }
public sealed class SetLifeEffect : StandInEffect { public override EffectKind Kind => EffectKind.SetLife; }
public sealed class SetSnowEffect : StandInEffect { public override EffectKind Kind => EffectKind.SetSnow; }
public sealed class ShamansTranceEffect : StandInEffect { public override EffectKind Kind => EffectKind.ShamansTrance; }
public sealed class ShareKeywordsEffect : StandInEffect { public override EffectKind Kind => EffectKind.ShareKeywords; }
public sealed class ShieldNextDamageFromEffect : StandInEffect { public override EffectKind Kind => EffectKind.ShieldNextDamageFrom; }
public sealed class ShieldPlayerEffect : StandInEffect { public override EffectKind Kind => EffectKind.ShieldPlayer; }
public sealed class SkipChosenPhaseEffect : StandInEffect { public override EffectKind Kind => EffectKind.SkipChosenPhase; }
public sealed class SkipDrawEffect : StandInEffect { public override EffectKind Kind => EffectKind.SkipDraw; }
public sealed class SkipNextCombatEffect : StandInEffect { public override EffectKind Kind => EffectKind.SkipNextCombat; }
public sealed class SkipNextDrawEffect : StandInEffect { public override EffectKind Kind => EffectKind.SkipNextDraw; }
public sealed class SkipNextTurnEffect : StandInEffect { public override EffectKind Kind => EffectKind.SkipNextTurn; }
public sealed class SkipNextUntapEffect : StandInEffect { public override EffectKind Kind => EffectKind.SkipNextUntap; }
public sealed class SkipNextUntapStepEffect : StandInEffect { public override EffectKind Kind => EffectKind.SkipNextUntapStep; }
public sealed class SpellsCantBeCounteredEffect : StandInEffect { public override EffectKind Kind => EffectKind.SpellsCantBeCountered; }
public sealed class SpellsCostMoreEffect : StandInEffect { public override EffectKind Kind => EffectKind.SpellsCostMore; }
public sealed class StruggleForHandEffect : StandInEffect { public override EffectKind Kind => EffectKind.StruggleForHand; }
public sealed class SuspendEffect : StandInEffect { public override EffectKind Kind => EffectKind.Suspend; }
public sealed class SwapBlockersEffect : StandInEffect { public override EffectKind Kind => EffectKind.SwapBlockers; }
public sealed class SwitchBlocksEffect : StandInEffect { public override EffectKind Kind => EffectKind.SwitchBlocks; }
public sealed class SwitchPowerToughnessEffect : StandInEffect { public override EffectKind Kind => EffectKind.SwitchPowerToughness; }
public sealed class SylvanLibraryEffect : StandInEffect { public override EffectKind Kind => EffectKind.SylvanLibrary; }
public sealed class TaintedPactEffect : StandInEffect { public override EffectKind Kind => EffectKind.TaintedPact; }
public sealed class TakeControlEffect : StandInEffect { public override EffectKind Kind => EffectKind.TakeControl; }
public sealed class TakeCreatureDamageEffect : StandInEffect { public override EffectKind Kind => EffectKind.TakeCreatureDamage; }
public sealed class TakeFromTopEffect : StandInEffect { public override EffectKind Kind => EffectKind.TakeFromTop; }
public sealed class TakeGraveyardTopTextEffect : StandInEffect { public override EffectKind Kind => EffectKind.TakeGraveyardTopText; }
public sealed class TapEffect : StandInEffect { public override EffectKind Kind => EffectKind.Tap; }
public sealed class TapOthersLandsEffect : StandInEffect { public override EffectKind Kind => EffectKind.TapOthersLands; }
public sealed class TimesifterEffect : StandInEffect { public override EffectKind Kind => EffectKind.Timesifter; }
public sealed class TradeDrawsEffect : StandInEffect { public override EffectKind Kind => EffectKind.TradeDraws; }
public sealed class TradeOwnershipEffect : StandInEffect { public override EffectKind Kind => EffectKind.TradeOwnership; }
public sealed class TradeRandomCardEffect : StandInEffect { public override EffectKind Kind => EffectKind.TradeRandomCard; }
public sealed class TraitsOfExiledEffect : StandInEffect { public override EffectKind Kind => EffectKind.TraitsOfExiled; }
public sealed class TurnExiledFaceUpEffect : StandInEffect { public override EffectKind Kind => EffectKind.TurnExiledFaceUp; }
public sealed class TurnFaceDownEffect : StandInEffect { public override EffectKind Kind => EffectKind.TurnFaceDown; }
public sealed class TurnFaceUpEffect : StandInEffect { public override EffectKind Kind => EffectKind.TurnFaceUp; }
public sealed class UnattachEffect : StandInEffect { public override EffectKind Kind => EffectKind.Unattach; }
public sealed class UntapEffect : StandInEffect { public override EffectKind Kind => EffectKind.Untap; }
public sealed class UntapLimitEffect : StandInEffect { public override EffectKind Kind => EffectKind.UntapLimit; }
public sealed class WarpWorldEffect : StandInEffect { public override EffectKind Kind => EffectKind.WarpWorld; }
public sealed class WinGameEffect : StandInEffect { public override EffectKind Kind => EffectKind.WinGame; }
public sealed class WintersChillEffect : StandInEffect { public override EffectKind Kind => EffectKind.WintersChill; }
public sealed class WishEffect : StandInEffect { public override EffectKind Kind => EffectKind.Wish; }
