/*
 * Declares the shared vocabulary of the duel rules engine. Enumerations name why an activation is
 * blocked, why a choice is asked, which combat pile a creature is in, effect durations and layers,
 * player actions, game events, history records, pending requests, rule modifiers, stack items,
 * turn steps and zones, and DuelRules holds the fixed numbers of a duel. Most enums number their
 * values implicitly from zero, so the first value is what an unset field holds. EffectLayer and
 * Step give their numbers a further meaning, as apply order and as mask bit.
 */
namespace MtgAdventure.Core.Rules;

/// <summary>
/// The reasons an ability cannot be activated.
/// </summary>
public enum ActivationBlock
{
    /// <summary>
    /// WrongTime is zero, so a default ActivationBlock reads as a timing failure. The NothingTo
    /// values name an object that is absent, while the NotEnough values name a life, counter or
    /// mana amount that falls short.
    /// </summary>
    WrongTime,
    AlreadyActivated,
    LimitReached,
    Tapped,
    Untapped,
    SummoningSick,
    NotEnoughLife,
    NotEnoughCounters,
    ConditionNotMet,
    NothingToSacrifice,
    NothingToDiscard,
    NothingToTap,
    NothingToReturn,
    NothingToPutOnTop,
    NothingToUntap,
    NothingToExile,
    NothingToCounter,
    NoTargets,
    NotEnoughMana,
    Forbidden,
}

/// <summary>
/// Effect is zero, the default of an unset purpose. New values appended at the end leave the
/// numbers of existing ones unchanged, while inserting one in the middle shifts every later number.
/// </summary>
public enum ChoicePurpose
{
    Effect,
    SkipTurn,
    CamouflagePile,
    ExileGraveyard,
    AsThoughUnblocked,
    ManaReveal,
    UnblockedDamageRecipient,
    UntapType,
    AuraHost,
    Sacrifice,
    Discard,
    TapCost,
    KeepTapped,
    Source,
    LandType,
    ReplacedLandType,
    ManaColor,
    SkipDraw,
    Copy,
    ManaCombination,
    ManaCounters,
    SwampSacrifice,
    EquilibriumSacrifice,
    UntapLimit,
    AttackCostSacrifice,
    CombatCostTap,
    ManaUnlessPaid,
    TriggerOrder,
    FlipAgain,
    RepeatTrade,
    ReplacementOrder,
    PayLife,
    SecondSacrifice,
    ExileCost,
    CounterCost,
    CounterCostKind,
    AlternativeCost,
    LifeGift,
    AdditionalCost,
    ModeChooser,
    EntrySacrifice,
    IgnoreEffectExile,
    LifeBid,
    HiddenItems,
    SecretNumber,
    ReturnCost,
    PutOnTopCost,
    DiscardLandToEnter,
    TokenCreatureType,
    Buyback,
    Kicker,
    BuybackOrExile,
    CreatureType,
    FreeCast,
    CastCopy,
    EntryLife,
    Splice,
    Offering,
    BottomTopCards,
    LifeTotal,
    EntryLifeOrTapped,
    ManaPlayer,
    AdjustCounter,
    CostChoice,
    AnyonePays,
    LifeOrPermanentsNumber,
    LifeOrPermanents,
    LifePerObject,
    Repeat,
    ForOpponent,
    OptionalReplacement,
    EntryPlayer,
    Color,
    PreventionDivision,
}

public enum CombatPile
{
    /// <summary>
    /// None is the default, for a creature in neither pile.
    /// </summary>
    None,
    Left,
    Right,
}

public static class DuelRules
{
    /// <summary>
    /// Duel life, distinct from ProgressionRules.StartingLife.
    /// </summary>
    public const int StartingLife = 20;
    /// <summary>
    /// The opening hand size and the hand limit are separate constants that share the value 7, so
    /// changing one leaves the other as it is.
    /// </summary>
    public const int OpeningHandSize = 7;
    public const int MaxHandSize = 7;
    public const int LandsPerTurn = 1;
    /// <summary>
    /// A player with this many poison counters loses the game.
    /// </summary>
    public const int LethalPoison = 10;
    /// <summary>
    /// Sides of the die rolled for initiative.
    /// </summary>
    public const int InitiativeDie = 20;
    /// <summary>
    /// Extra generic mana added per earlier cast of the commander.
    /// </summary>
    public const int CommanderTax = 2;
}

public enum EffectDuration
{
    /// <summary>
    /// UntilEndOfTurn is zero, so an unset duration reads as ending with the turn.
    /// </summary>
    UntilEndOfTurn,
    /// <summary>
    /// UntilEndOfCombat is 1, right after the zero default, so an unset duration never reads as
    /// this one.
    /// </summary>
    UntilEndOfCombat,
    WhileSourceTapped,
    WhileSourceOnBattlefield,
    Permanent,
    UntilYourNextUpkeep,
    WhileYouControlSource,
    UntilItsControllersUntap,
    WhileItHasCounter,
    WhileTappedAndYouControlSource,
    UntilEndOfYourNextUpkeep,
    UntilCreatureSpellCast,
}

/// <summary>
/// Numbers set the apply order, lowest first; the power and toughness sublayers sit at 70 to 73 so
/// they sort after Ability (6) and before Rules (80).
/// </summary>
public enum EffectLayer
{
    /// <summary>
    /// No value is zero, so default(EffectLayer) matches no named layer. Copy = 1 through Ability =
    /// 6 apply in that order, before any power and toughness change.
    /// </summary>
    Copy = 1,
    Control = 2,
    Text = 3,
    Type = 4,
    Color = 5,
    Ability = 6,
    /// <summary>
    /// The four sublayers run defining, then set, then modify, then switch. For example, setting a
    /// creature to 0/1 at 71 comes before a +2/+2 modify at 72, giving 2/3.
    /// </summary>
    PowerToughnessDefining = 70,
    PowerToughnessSet = 71,
    PowerToughnessModify = 72,
    PowerToughnessSwitch = 73,
    /// <summary>
    /// Rules = 80 is the highest number, so these effects are applied after every other layer.
    /// </summary>
    Rules = 80,
}

public enum GameActionKind
{
    /// <summary>
    /// PassPriority is zero, the default of an unset action kind.
    /// </summary>
    PassPriority,
    PlayLand,
    CastSpell,
    ActivateAbility,
    ActivateManaAbility,
    ChooseTarget,
    CancelPlay,
    ToggleAttacker,
    BandWith,
    ConfirmAttackers,
    AssignBlocker,
    RemoveBlocker,
    ConfirmBlockers,
    AnswerYes,
    AnswerNo,
    Discard,
    ChooseOption,
    ChooseNumber,
    ToggleChoice,
    ConfirmChoice,
    AssignDamage,
    ResetDamage,
    KeepHand,
    TakeMulligan,
    PutOnBottom,
    AutoPayMana,
    Concede,
    CancelPass,
    PayLifeForMana,
    PayToPrevent,
    NameCard,
    PayToAvoid,
    PlaceItem,
    LeaveBand,
    DiscardFromHand,
    PayToEndEffect,
    SacrificeToIgnoreEffect,
    ExileToIgnoreEffect,
    ReplaceHand,
    Convoke,
    Delve,
    CancelActivation,
    DeclineChoice,
}

public enum GameEventKind
{
    /// <summary>
    /// TurnBegan is zero, the default of an unset event kind.
    /// </summary>
    TurnBegan,
    StepBegan,
    ZoneChanged,
    DamageDealt,
    LifeChanged,
    ManaAdded,
    Tapped,
    Untapped,
    SpellCast,
    AbilityActivated,
    AbilityTriggered,
    AttackerDeclared,
    BlockerDeclared,
    Resolved,
    Countered,
    PlayerLost,
    DuelEnded,
    CountersChanged,
    Attached,
    Regenerated,
    DamagePrevented,
    Mulligan,
    ControlChanged,
    EffectCreated,
    PlayerJoined,
    ManaSpent,
    InitiativeRolled,
    CardsRevealed,
    ResolutionBegan,
    PhasedOut,
    PhasedIn,
}

public enum HistoryKind
{
    /// <summary>
    /// HistoryKind.SpellCast is 0 while GameEventKind.SpellCast is 8, so the two enums don't line
    /// up by number, only by name.
    /// </summary>
    SpellCast,
    Died,
    PlayerDamaged,
    ObjectDamaged,
    Entered,
    Drew,
    Attacked,
    Blocked,
    Prevented,
    PutIntoGraveyardFromBattlefield,
}

public enum ObjectStat
{
    Power,
    Toughness,
    ManaValue,
    Colors,
}

public enum PendingRequestKind
{
    /// <summary>
    /// ChooseTarget is 0 here but 5 in GameActionKind, so a request kind and the action that
    /// answers it have different numbers.
    /// </summary>
    ChooseTarget,
    ChooseOptional,
    DeclareAttackers,
    DeclareBlockers,
    DiscardToHandSize,
    ChooseMode,
    ChooseNumber,
    ChooseObjects,
    DivideDamage,
    Mulligan,
    PutOnBottom,
    ChooseCardName,
    PayMana,
    OrderItems,
}

public enum PlayKind
{
    /// <summary>
    /// Spell, Activated and Triggered carry the same numbers, 0 to 2, as Spell, ActivatedAbility
    /// and TriggeredAbility in StackItemKind. StackItemKind also adds Replacement as 3, which has
    /// no PlayKind counterpart.
    /// </summary>
    Spell,
    Activated,
    Triggered,
}

public enum PlayerStat
{
    /// <summary>
    /// Life is zero, the default of an unset player stat.
    /// </summary>
    Life,
    HandSize,
    Poison,
    CreaturesDied,
    DamageTaken,
    Discards,
    LifeLost,
    CardsDrawn,
}

public enum RuleKind
{
    /// <summary>
    /// CantBlock is zero, so an unset rule kind reads as CantBlock rather than as no rule.
    /// </summary>
    CantBlock,
    CantAttack,
    CantBeBlocked,
    CantBeBlockedBy,
    DoesntUntap,
    MayStayTapped,
    AttacksAsThoughHaste,
    AttacksDespiteDefender,
    CantBeRegenerated,
    AttacksOnlyIfDefenderControls,
    SacrificedWithout,
    MustBeBlockedByAll,
    MustAttack,
    CantBlockCreatures,
    AttackCostSacrifice,
    CombatCostTap,
    PreventDamageFrom,
    ExileIfDies,
    DamageToItCantBePrevented,
    CantBecomeEnchanted,
    CantBeEquipped,
    OthersCantGainControl,
    CantBeTargetedByOnly,
    CanBlockAdditional,
    CanBlockAnyNumber,
    MustBlockEach,
    SkipTurnToUntap,
    SacrificedAtOnce,
    SacrificedWithoutAny,
    NoCombatDamage,
    DealsNoCombatDamage,
    DealsNoDamage,
    PreventAllDamage,
    PreventCombatDamageFrom,
    PreventTargetedDamage,
    CantBeTargetedBy,
    AlwaysRegenerates,
    ReturnsToHandIfDies,
    MustBeBlockedBy,
    WhiteManaBecomesColorless,
    AttackCostMana,
    AttackBlockCostPer,
    SacrificedWith,
    CantAttackIfDefenderControls,
    CantBeBlockedIfDefenderControls,
    DamagedCantRegenerate,
    ExileIfLeaves,
    SacrificedWithoutOrigin,
    AttacksAlone,
    NeedsOthers,
    BlockCostMana,
    CountersReplaceUntap,
    CantActivateTapAbilities,
    AttackingOriginControllerCostsMana,
    SacrificedAtPower,
    MinimumBlockers,
    BlockedCostMana,
    CantPhaseOut,
    MaximumBlockers,
    AttacksWithOthers,
    AssignsNoCombatDamage,
    AssignsDamageAsThoughUnblocked,
    MayDamageDefendingCreature,
    DividesCombatDamageFreely,
    NeedsStrongerCompany,
    AttacksWithCompany,
    CantAttackOriginController,
    BlocksAsThoughShadow,
    MustBlock,
    MustBlockOrigin,
    CantBlockOrigin,
    AttacksOnlyIfControlsMore,
    BlocksOnlyIfControlsMore,
    CantActivateAbilities,
    BlocksAsThoughUntapped,
    MustBeBlocked,
    BlocksAsThoughNoLandwalk,
    CantActivateNonManaAbilities,
    DamageFromItCantBePrevented,
}

public enum StackItemKind
{
    Spell,
    ActivatedAbility,
    TriggeredAbility,
    Replacement,
}

/// <summary>
/// Order matters: ToMask uses each value as its bit position, e.g. PrecombatMain (3) and End (11)
/// give 8 | 2048 = 2056. Reordering or inserting values breaks saved masks.
/// </summary>
public enum Step
{
    /// <summary>
    /// Untap is 0, so its mask bit is 1. Cleanup, the last at 12, gives 4096, and all thirteen
    /// steps together give 8191, which fits easily in an int.
    /// </summary>
    Untap,
    Upkeep,
    Draw,
    PrecombatMain,
    BeginningOfCombat,
    DeclareAttackers,
    DeclareBlockers,
    /// <summary>
    /// FirstStrikeDamage is numbered just before CombatDamage, so in step order it comes first.
    /// </summary>
    FirstStrikeDamage,
    CombatDamage,
    EndOfCombat,
    PostcombatMain,
    End,
    Cleanup,
}

public enum StepProgress
{
    /// <summary>
    /// Listed in the order a step goes through.
    /// </summary>
    Started,
    /// <summary>
    /// The three values ascend 0, 1, 2 as a step advances, so CleanupFinished is the highest stage.
    /// </summary>
    TurnBasedActionsDone,
    CleanupFinished,
}

/// <summary>
/// Library is zero, the default zone.
/// </summary>
public enum Zone
{
    Library,
    Hand,
    Battlefield,
    Graveyard,
    Stack,
    Exile,
    Command,
    Outside,
    /// <summary>
    /// PhasedOut is a zone of its own (8) here, beside Battlefield (2), rather than a flag on a
    /// battlefield object.
    /// </summary>
    PhasedOut,
}
