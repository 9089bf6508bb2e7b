/*
 * Names every kind of action a spell or ability can perform, as one plain enum of named constants
 * with no methods or state. Because no member sets an explicit value, each constant's number is
 * its zero-based position in the declaration order. That order, not the name, is what a stored or
 * compared numeric value refers to.
 */
namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// What a spell/ability can DO.
/// </summary>
public enum EffectKind
{
    /// <summary>
    /// DealDamage is first, so it is 0 and is also default(EffectKind). An EffectKind field that
    /// was never assigned therefore reads as DealDamage rather than as an invalid or empty kind.
    /// </summary>
    DealDamage, Draw, GainLife, LoseLife, Destroy, Sacrifice,
    /// <summary>
    /// Numbering runs on across lines. Line one holds six members (0 to 5), so MoveZone is 6,
    /// Counter is 7 and AddMana is 8. Inserting a member anywhere above shifts every later number
    /// by one.
    /// </summary>
    MoveZone, Counter, AddMana, AddManaAnyColor, AddManaOfLand, AddManaOfUntappedLand, AddManaOfChosenColor,
    /// <summary>
    /// Continuing the count, ModifyPowerToughness is 13 and GrantRule is 18. Each kind is a
    /// distinct value even where names pair up, such as AddKeyword and RemoveKeyword.
    /// </summary>
    ModifyPowerToughness, AddKeyword, RemoveKeyword, LoseAbilities, SetPowerToughness, GrantRule,
    Animate, SetLandType, SetSnow, Tap, Untap, Regenerate, PreventDamage, ReflectDamage, RedirectDamage,
    AddCounter, RemoveCounter, CreateToken, CreateDelayed,
    Pay, ChooseNumber, ChooseRandom, ChooseObjects, ChooseRandomCard, ChooseRandomObjects, ChooseRandomColor,
    ChooseRandomCreatureType, ChooseSource, ChooseLandType, ChooseOnEntry, RechooseEntry, RandomPoolEffect,
    /// <summary>
    /// There is no [Flags] attribute, unlike ManaColors, so these values are a plain sequence
    /// rather than single bits. Combining two kinds with a bitwise OR can produce some other
    /// member's number instead of a set of both.
    /// </summary>
    Balance, DrainPower, DrainLife, SpellsCostMore, CostsLess, AbilitiesCostMore, ManaSubstitute,
    EntersTapped, EntersWithCounter, EntersLosingLife, EntersGraveyardInstead,
    ChooseEnteringCounters, EntersWithChoice, ReturnAttached, ChangeText, Shuffle, RedrawHand,
    Discard, DiscardHand, AddPoison,
    /// <summary>
    /// NoMaximumHandSize and MaximumHandSize are separate members with separate numbers, not a flag
    /// plus a negation. Code that tests for one must name it explicitly.
    /// </summary>
    Mill, TapLands, EmptyManaPool, NoMaximumHandSize, MaximumHandSize, DiscardToLibrary, GainControl, GrantAbility, SkipNextUntap,
    CantAttackNextTurn, IgnoreLandwalk, CombatLimit, AttackNeedsActivity, LandEquilibrium, HandsRevealed, TopCardsRevealed, SkipUntapStep, Sanctuary, ExchangeRandomControl, PreventCombatDamage,
    BecomeRandomColor, ExtraTurn, Reshuffle, BecomeCopy, Attach, LookAtHand, ArrangeTop,
    AnyNumberOfLands, LifeForMana, Guard, DoesntLoseForLife, LoseGame, RemoveFromCombat, AttackWithoutTapping,
    Block, DivideBlockers, CopySpell, ChangeTarget, AnteTop, ExchangeAnte, Command,
    Camouflage, CastFaceDown, ForbidPlaying, Dig, Wish, AnteSelf, TradeOwnership, AddManaOfOneColor,
    TakeControl, RemoveDamage, ExileUntilLeaves, ReturnExiled, ChooseOption, SetColor, ExileSpell,
    ExchangeLife, LookAtLibrary, TradeRandomCard, AnteForLife, SylvanLibrary, Eureka, NameCard, RevealRandom, ShieldPlayer,
    AnyManaNextSpell, ExchangeControl, ExchangeGreatest, ExileTop, ReturnAttachedTo, CounterAbility,
    ChooseBasicLandType, SwitchPowerToughness, TakeCreatureDamage, LandsMakeBlue, Cleansing,
    CreateCopyToken, ManaClash, MindBomb, RetargetSpell, SwapBlockers, RevealRandomForLife, SkipDrawForLife,
    HighTide, RaidingParty, PutOnTop, TakeFromTop, ExileRandomFromTop, LookAtRandomCard, ForgottenLore, ReincarnateBlocked, LandMana,
    ColorlessDamageSources, PreventDamageRule, SwitchBlocks, DecideBlocks, WintersChill, AddManaCombination, SkipDrawStep, PayOrDamage, Pox, BecomeChosenColors,
    GameOfChaos, RevealTop, SacrificeUnlessDiscard, OwnHandRevealed, BlackSymbolsCostSwamps, RevealUntil,
    /// <summary>
    /// Renaming a member keeps its number but changes its text. Any data that records kinds by name
    /// through Enum.Parse or ToString will then fail to match the old text.
    /// </summary>
    AddNotedMana, NoteManaSpent, Reveal, AllowPlay, Remember, RemovePoison, DrawUpTo, IgnoreShroud, PayEach, FlipCoin, ExchangeOwnership, EntersSacrificing, Scry, SkipNextDraw, AdditionalLand, ChoosePlayer, RevealHand,
    LimDulsVault, PhyrexianPortal, PhaseOut, PhaseIn, CreatureAbilitiesCantBeActivated, OnlyDuringOwnTurn, ExtraLandsThisTurn,
    /// <summary>
    /// This line holds many members in one list, and all of them still count one by one toward
    /// later values. Moving a member within the line also renumbers everything that follows it.
    /// </summary>
    CantPlayLandsThisTurn, AddLandType, PutOnBottom, BecomeBlocked, PhaseSwap, LookAtTop, HandToBottom, BidLifeForControl, PlayersCantGainLife, RevealFirstDraw, PlayersNoMaximumHandSize, UntapOnlyChosenType, PlayFromGraveyard, OpponentsHandsRevealed, DefenderAssignsCombatDamage, PlayerShroud, CombatTax, BlockTax, AbilitiesCostAdditional, OwnCreatureCardsAreChosenType, BecomeChosenType, WinGame, Auction, TapOthersLands, SkipNextTurn, ReturnAtNextUntap, SwapTapped, AdditionalCombat, SkipNextCombat, ArtifactAbilitiesCantBeActivated, SkipNextUntapStep, CastCreaturesAsThoughFlash, Abeyance, CantCastSpells, ManaIsWhite, BidLife, GoblinGame, PsychicBattle, SeparatePiles, ChooseEach, AddCreatureType, OpponentsMustTarget, ShuffleIntoLibraryInstead, PlayFromOwnGraveyard, OwnTopCardRevealed, EntersIfDiscardedByOpponent, PayAnyAmount, CastFromGraveyardTop, CastWithMadness, GrantFlashback, CountsAsNamed, DamageCantBePrevented, NextSpellCantBeCountered, PreventEvent, SkipEvent, SetEventAmount, RedirectEvent, MoveEvent, ExchangeGraveyardAndLibrary, DelayPayments, HauntingEchoes, TaintedPact, ExileTopWhileNamesRepeat, GraveyardCardsUntargetable, BalancingAct, CulturalExchange, Radiate, ShamansTrance, DetonateCounters, CastSelfFaceDown, TurnFaceUp, TurnFaceDown, CantCycle, FaceDownCostChange, MorphCostChange, UntapsDuringOthersUntap, ManaDoesntEmpty, PlayFromLibraryTop, GrantPlayerRule, SetLife,
    /// <summary>
    /// The last member carries a trailing comma, which C# allows. New kinds are best appended after
    /// it so that every existing member keeps its current number.
    /// </summary>
    EveryCreatureType, CantPlayLands, PutThirdFromTop, LookAt, EachChooseCreatureType, MoveCounters, RevealDamageEach, TradeDraws, RetargetRandom, SecretNumbers, ShieldNextDamageFrom, DiscardAnyTime, MustAttackYouNextTurn, ChooseCreatureType, PermanentsEnterTapped, UntapLimit, NoInstantsOrAbilitiesInCombat, CastAsThoughFlash, SpellsCantBeCountered, GrantAlternativeCost, AttackerDecidesBlocks, TakeGraveyardTopText, OtherManaAsColorless, OwnCardsAreColor, BuybackCostsLess, FlashbackCostChange, AddManaOfMilledSymbols, KeepOneOfEach, BecomeAura, ExchangeWithTop, ChosenAttackNextTurn, ChosenPlayerRevealsDraws, DelaySpell, ReturnDelayedSpell, EquipAnyTime, Unattach, ReturnToHand, CastCopy, SkipUpkeepStep, PlayLandsFromOwnGraveyard, SpellsCostAtLeastThree, NonManaAbilitiesCantBeActivated, CantLoseGame, DoubleManaPool, TraitsOfExiled, TurnExiledFaceUp, AdditionalCombatAfterThis, PutAttacking, SkipChosenPhase, FlipTwoIgnoreOne, Timesifter, ReplaceHandWhileMulliganing, SkipDraw, GainActivatedAbilities, BlueManaPaysOwnAbilities, CardsAreColorless, SpendManaAsAnyColor, Flip, SpellsOnlyDuringOwnTurn, BottomTop, LegendRuleSparesPair, EquipsOnly, EndTurn, RedistributeLife, StruggleForHand, LegendRuleDoesntApply, GraveyardCreatureCardsGainChosenType, ChosenNameAbilitiesCantBeActivated, Haunt, Ripple, Suspend, CastSuspended, SkipOwnUpkeepStep, OpponentsCastAtSorcerySpeed, NextSpellAsThoughFlash, Fight, PlayersCantSearchLibraries, OpponentsSearchTopCards, AddManaOfCost, EchoMayCostZero, CreaturesAssignDamageAsThoughUnblocked, TokensDoubled, CountersDoubled, CreaturesCantAttackYou, AdjustCounter, PlayerHexproof, PlayerProtection, CreaturesHexproof, ChosenNameAnyAbilityCantBeActivated, SpellsHave, WarpWorld, MoveCounter, ShareKeywords, GraveyardCardsLoseAbilities, GrantAdditionalCost, CastFromGraveyard, Repeat, LoseLifeOrKeep, PreventCombatDamageFromEach, AdditionalUpkeep, BasicLandManaOnly,
}
