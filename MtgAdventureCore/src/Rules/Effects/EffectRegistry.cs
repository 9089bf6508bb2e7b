/*
 * Looks up an effect implementation by the verb a card script uses. Every implementation is
 * created once in a static table keyed by its Verb, and Find returns that same instance on every
 * call. Several entries reuse one class with different constructor arguments, such as
 * PlayerRuleEffect with an EffectKind, PutOnTopEffect with hasOwner, and MorphCostChangeEffect.
 * Each entry therefore still needs a Verb of its own for the table to build.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Finds an effect implementation by its script verb.</summary>
public static class EffectRegistry
{
    /// <summary>
    /// ToDictionary throws ArgumentException on a repeated key. Two entries with the same Verb make
    /// the static initializer fail, so the first use of EffectRegistry throws
    /// TypeInitializationException. Keys are compared ordinally, so a verb must match its case
    /// exactly. A verb that is not in the table makes Find return null, while a null verb makes
    /// GetValueOrDefault throw. Each instance is shared by every script that uses its verb, so
    /// per-use data must travel in parameters and contexts, not in fields.
    /// </summary>
    private static readonly Dictionary<string, Effect> Effects = new Effect[]
    {
        new DealDamageEffect(), new FightEffect(), new SuspendEffect(), new CastSuspendedEffect(), new DrawEffect(),
        new DrawUpToEffect(), new GainLifeEffect(), new LoseLifeEffect(), new LoseLifeOrKeepEffect(), new RepeatEffect(), new GrantAdditionalCostEffect(),
        new CastFromGraveyardEffect(), new PreventCombatDamageFromEachEffect(),
        new DestroyEffect(), new SacrificeEffect(), new MoveZoneEffect(), new CounterEffect(), new AddManaEffect(),
        new AddManaAnyColorEffect(), new AddManaOfLandEffect(), new AddManaOfUntappedLandEffect(),
        new AddManaOfChosenColorEffect(), new ModifyPowerToughnessEffect(), new AddKeywordEffect(),
        new RemoveKeywordEffect(), new LoseAbilitiesEffect(), new SetPowerToughnessEffect(), new GrantRuleEffect(),
        new AnimateEffect(), new SetLandTypeEffect(), new SetSnowEffect(), new TapEffect(), new PhaseOutEffect(),
        new PhaseInEffect(),
        new UntapEffect(), new RegenerateEffect(), new PreventDamageEffect(), new ReflectDamageEffect(),
        new RedirectDamageEffect(), new AddCounterEffect(),
        new RemoveCounterEffect(), new CreateTokenEffect(), new IgnoreShroudEffect(), new CreateDelayedEffect(),
        new PayEffect(), new PayEachEffect(), new ChooseNumberEffect(), new ChooseRandomEffect(), new FlipCoinEffect(),
        new ChoosePlayerEffect(), new RevealHandEffect(), new LimDulsVaultEffect(), new PhyrexianPortalEffect(), new ChooseObjectsEffect(),
        new ChooseRandomCardEffect(), new ChooseRandomObjectsEffect(), new ChooseRandomColorEffect(),
        new ChooseRandomCreatureTypeEffect(), new ChooseSourceEffect(), new ChooseLandTypeEffect(),
        new ChooseOnEntryEffect(), new RechooseEntryEffect(), new RandomPoolEffect(), new BalanceEffect(),
        new DrainPowerEffect(),
        new DrainLifeEffect(), new SpellsCostMoreEffect(), new CostsLessEffect(), new AbilitiesCostMoreEffect(),
        new ManaSubstituteEffect(),
        new EntersTappedEffect(), new EntersSacrificingEffect(), new EntersWithCounterEffect(),
        new EntersLosingLifeEffect(), new EntersGraveyardInsteadEffect(), new ChooseEnteringCountersEffect(), new EntersWithChoiceEffect(),
        new ReturnAttachedEffect(), new ChangeTextEffect(), new ShuffleEffect(), new RedrawHandEffect(),
        new DiscardEffect(),
        new DiscardHandEffect(), new AddPoisonEffect(), new RemovePoisonEffect(), new SkipNextDrawEffect(),
        new AdditionalLandEffect(), new MillEffect(),
        new TapLandsEffect(), new EmptyManaPoolEffect(), new PlayerRuleEffect(EffectKind.NoMaximumHandSize), new MaximumHandSizeEffect(),
        new PlayerRuleEffect(EffectKind.DiscardToLibrary), new GainControlEffect(), new GrantAbilityEffect(),
        new SkipNextUntapEffect(),
        new CantAttackNextTurnEffect(), new IgnoreLandwalkEffect(), new CombatLimitEffect(),
        new PlayerRuleEffect(EffectKind.AttackNeedsActivity),
        new PlayerRuleEffect(EffectKind.LandEquilibrium), new PlayerRuleEffect(EffectKind.HandsRevealed),
        new PlayerRuleEffect(EffectKind.TopCardsRevealed), new PlayerRuleEffect(EffectKind.SkipUntapStep), new SanctuaryEffect(), new ExchangeRandomControlEffect(),
        new PreventCombatDamageEffect(), new BecomeRandomColorEffect(), new ExtraTurnEffect(), new ReshuffleEffect(),
        new BecomeCopyEffect(), new AttachEffect(),
        new LookAtHandEffect(), new ArrangeTopEffect(), new PlayerRuleEffect(EffectKind.AnyNumberOfLands), new LifeForManaEffect(), new GuardEffect(), new PlayerRuleEffect(EffectKind.DoesntLoseForLife), new LoseGameEffect(), new RemoveFromCombatEffect(),
        new AttackWithoutTappingEffect(), new BlockEffect(), new DivideBlockersEffect(), new CopySpellEffect(),
        new ChangeTargetEffect(), new AnteTopEffect(),
        new ExchangeAnteEffect(), new CommandEffect(), new CamouflageEffect(), new CastFaceDownEffect(), new ForbidPlayingEffect(), new DigEffect(), new WishEffect(), new AnteSelfEffect(),
        new TradeOwnershipEffect(), new ExchangeOwnershipEffect(), new AddManaOfOneColorEffect(),
        new TakeControlEffect(), new RemoveDamageEffect(), new ExileUntilLeavesEffect(), new ReturnExiledEffect(), new ChooseOptionEffect(), new SetColorEffect(), new ExileSpellEffect(),
        new ExchangeLifeEffect(), new LookAtLibraryEffect(), new TradeRandomCardEffect(), new AnteForLifeEffect(),
        new SylvanLibraryEffect(), new EurekaEffect(), new NameCardEffect(), new RevealRandomEffect(), new RevealUntilEffect(), new AddNotedManaEffect(), new NoteManaSpentEffect(),
        new RevealEffect(), new AllowPlayEffect(), new RememberEffect(), new ShieldPlayerEffect(), new AnyManaNextSpellEffect(),
        new ExchangeControlEffect(), new ExchangeGreatestEffect(),
        new ExileTopEffect(), new ReturnAttachedToEffect(), new CounterAbilityEffect(), new ChooseBasicLandTypeEffect(),
        new SwitchPowerToughnessEffect(), new TakeCreatureDamageEffect(), new LandsMakeBlueEffect(),
        new CleansingEffect(), new CreateCopyTokenEffect(), new ManaClashEffect(), new MindBombEffect(),
        new RetargetSpellEffect(), new SwapBlockersEffect(),
        new WandOfIthEffect(), new PlayerRuleEffect(EffectKind.SkipDrawForLife), new HighTideEffect(),
        new RaidingPartyEffect(), new PutOnTopEffect(hasOwner: false), new TakeFromTopEffect(), new BottomTopEffect(), new EndTurnEffect(),
        new ScryEffect(), new ExileRandomFromTopEffect(), new LookAtRandomCardEffect(), new ForgottenLoreEffect(),
        new ReincarnateBlockedEffect(),
        new LandManaEffect(), new ColorlessDamageSourcesEffect(),
        new PreventDamageRuleEffect(),
        new SwitchBlocksEffect(), new DecideBlocksEffect(), new WintersChillEffect(), new AddManaCombinationEffect(), new AddManaOfCostEffect(),
        new PlayerRuleEffect(EffectKind.EchoMayCostZero), new PlayerRuleEffect(EffectKind.SkipDrawStep),
        new PayOrDamageEffect(),
        new PoxEffect(), new BecomeChosenColorsEffect(), new GameOfChaosEffect(), new RevealTopEffect(),
        new SacrificeUnlessDiscardEffect(),
        new PlayerRuleEffect(EffectKind.OwnHandRevealed),
        new PlayerRuleEffect(EffectKind.BlackSymbolsCostSwamps), new PlayerRuleEffect(EffectKind.CreatureAbilitiesCantBeActivated), new PlayerRuleEffect(EffectKind.ArtifactAbilitiesCantBeActivated),
        new PlayerRuleEffect(EffectKind.DiscardAnyTime), new PlayerRuleEffect(EffectKind.OnlyDuringOwnTurn),
        new PlayerRuleEffect(EffectKind.SpellsOnlyDuringOwnTurn),
        new PlayerRuleEffect(EffectKind.LegendRuleSparesPair),
        new PlayerRuleEffect(EffectKind.LegendRuleDoesntApply),
        new PlayerRuleEffect(EffectKind.ChosenNameAbilitiesCantBeActivated),
        new EquipsOnlyEffect(), new ExtraLandsThisTurnEffect(), new CantPlayLandsThisTurnEffect(), new AddLandTypeEffect(), new PutOnTopEffect(hasOwner: true),
        new BecomeBlockedEffect(), new PhaseSwapEffect(), new LookAtTopEffect(), new HandToBottomEffect(), new BidLifeForControlEffect(),
        new PlayerRuleEffect(EffectKind.PlayersCantGainLife), new PlayerRuleEffect(EffectKind.RevealFirstDraw), new PlayerRuleEffect(EffectKind.PlayersNoMaximumHandSize), new PlayerRuleEffect(EffectKind.UntapOnlyChosenType), new PlayFromGraveyardEffect(), new PlayerRuleEffect(EffectKind.OpponentsHandsRevealed), new PlayerRuleEffect(EffectKind.DefenderAssignsCombatDamage), new PlayerRuleEffect(EffectKind.PlayerShroud),
        new CombatTaxEffect(), new AbilitiesCostAdditionalEffect(), new OwnCreatureCardsAreChosenTypeEffect(), new GraveyardCreatureCardsGainChosenTypeEffect(), new BecomeChosenTypeEffect(), new WinGameEffect(), new AuctionEffect(),
        new TapOthersLandsEffect(), new SkipNextTurnEffect(), new ReturnAtNextUntapEffect(), new SwapTappedEffect(), new AdditionalCombatEffect(), new SkipNextCombatEffect(), new SkipNextUntapStepEffect(),
        new CastCreaturesAsThoughFlashEffect(),
        new AbeyanceEffect(),
        new CantCastSpellsEffect(), new ManaIsWhiteEffect(), new BidLifeEffect(), new GoblinGameEffect(),
        new PsychicBattleEffect(), new SeparatePilesEffect(), new ChooseEachEffect(), new AddCreatureTypeEffect(), new OpponentsMustTargetEffect(), new PlayerRuleEffect(EffectKind.ShuffleIntoLibraryInstead), new PlayerRuleEffect(EffectKind.PlayFromOwnGraveyard), new PlayerRuleEffect(EffectKind.OwnTopCardRevealed), new EntersIfDiscardedByOpponentEffect(), new PayAnyAmountEffect(), new CastFromGraveyardTopEffect(), new CastWithMadnessEffect(), new GrantFlashbackEffect(), new CountsAsNamedEffect(), new DamageCantBePreventedEffect(), new NextSpellCantBeCounteredEffect(),
        new PreventEventEffect(), new SkipEventEffect(), new SetEventAmountEffect(), new RedirectEventEffect(), new MoveEventEffect(),
        new ExchangeGraveyardAndLibraryEffect(), new DelayPaymentsEffect(), new HauntingEchoesEffect(), new TaintedPactEffect(), new ExileTopWhileNamesRepeatEffect(), new PlayerRuleEffect(EffectKind.GraveyardCardsUntargetable), new BalancingActEffect(), new CulturalExchangeEffect(), new RadiateEffect(), new ShamansTranceEffect(),
        new DetonateCountersEffect(), new CastSelfFaceDownEffect(), new TurnFaceUpEffect(), new TurnFaceDownEffect(),
        new PlayerRuleEffect(EffectKind.CantCycle),
        new MorphCostChangeEffect(EffectKind.FaceDownCostChange), new MorphCostChangeEffect(EffectKind.MorphCostChange),
        new PlayerRuleEffect(EffectKind.UntapsDuringOthersUntap), new PlayerRuleEffect(EffectKind.ManaDoesntEmpty), new PlayerRuleEffect(EffectKind.PlayFromLibraryTop),
        new GrantPlayerRuleEffect(),
        new SetLifeEffect(), new RedistributeLifeEffect(), new StruggleForHandEffect(),
        new PlayerRuleEffect(EffectKind.EveryCreatureType), new PlayerRuleEffect(EffectKind.CantPlayLands), new PutThirdFromTopEffect(), new LookAtEffect(),
        new MoveCountersEffect(), new HauntEffect(), new RippleEffect(), new RevealDamageEachEffect(), new TradeDrawsEffect(), new RetargetRandomEffect(), new SecretNumbersEffect(), new EachChooseCreatureTypeEffect(), new ShieldNextDamageFromEffect(),
        new MustAttackYouNextTurnEffect(), new ChooseCreatureTypeEffect(), new PermanentsEnterTappedEffect(), new UntapLimitEffect(),
        new PlayerRuleEffect(EffectKind.NoInstantsOrAbilitiesInCombat),
        new CastAsThoughFlashEffect(), new SpellsCantBeCounteredEffect(), new GrantAlternativeCostEffect(), new PlayerRuleEffect(EffectKind.AttackerDecidesBlocks), new TakeGraveyardTopTextEffect(), new OtherManaAsColorlessEffect(), new OwnCardsAreColorEffect(), new BuybackCostsLessEffect(),
        new FlashbackCostChangeEffect(), new AddManaOfMilledSymbolsEffect(), new KeepOneOfEachEffect(), new BecomeAuraEffect(), new ExchangeWithTopEffect(), new ChosenAttackNextTurnEffect(),
        new PlayerRuleEffect(EffectKind.ChosenPlayerRevealsDraws), new DelaySpellEffect(), new ReturnDelayedSpellEffect(), new PlayerRuleEffect(EffectKind.EquipAnyTime), new UnattachEffect(),
        new ReturnToHandEffect(), new CastCopyEffect(), new PlayerRuleEffect(EffectKind.SkipUpkeepStep),
        new PlayerRuleEffect(EffectKind.SkipOwnUpkeepStep), new PlayerRuleEffect(EffectKind.OpponentsCastAtSorcerySpeed), new NextSpellAsThoughFlashEffect(), new PlayersCantSearchLibrariesEffect(), new OpponentsSearchTopCardsEffect(), new PlayerRuleEffect(EffectKind.PlayLandsFromOwnGraveyard), new PlayerRuleEffect(EffectKind.SpellsCostAtLeastThree), new PlayerRuleEffect(EffectKind.NonManaAbilitiesCantBeActivated), new PlayerRuleEffect(EffectKind.CantLoseGame), new DoubleManaPoolEffect(),
        new TraitsOfExiledEffect(), new TurnExiledFaceUpEffect(), new AdditionalCombatAfterThisEffect(), new PutAttackingEffect(), new SkipChosenPhaseEffect(),
        new PlayerRuleEffect(EffectKind.FlipTwoIgnoreOne), new TimesifterEffect(), new PlayerRuleEffect(EffectKind.ReplaceHandWhileMulliganing), new SkipDrawEffect(), new GainActivatedAbilitiesEffect(), new PlayerRuleEffect(EffectKind.BlueManaPaysOwnAbilities),
        new PlayerRuleEffect(EffectKind.CardsAreColorless), new PlayerRuleEffect(EffectKind.SpendManaAsAnyColor), new FlipEffect(), new PlayerRuleEffect(EffectKind.CreaturesAssignDamageAsThoughUnblocked), new PlayerRuleEffect(EffectKind.TokensDoubled), new PlayerRuleEffect(EffectKind.CountersDoubled), new PlayerRuleEffect(EffectKind.CreaturesCantAttackYou), new AdjustCounterEffect(),
        new PlayerRuleEffect(EffectKind.PlayerHexproof), new PlayerRuleEffect(EffectKind.CreaturesHexproof), new PlayerRuleEffect(EffectKind.ChosenNameAnyAbilityCantBeActivated), new SpellsHaveEffect(), new WarpWorldEffect(), new PlayerRuleEffect(EffectKind.BasicLandManaOnly), new MoveCounterEffect(),
        new ShareKeywordsEffect(), new AdditionalUpkeepEffect(), new PlayerRuleEffect(EffectKind.GraveyardCardsLoseAbilities)
    }.ToDictionary(effect => effect.Verb, StringComparer.Ordinal);

    /// <summary>Returns the effect for a verb, or null if it is not supported.</summary>
    public static Effect? Find(string verb) => Effects.GetValueOrDefault(verb);
}
