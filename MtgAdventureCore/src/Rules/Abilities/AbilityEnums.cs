/*
 * Ability vocabulary: kinds of ability, a bit set of activation limits, cost choices, damage
 * recipients, target kinds, trigger events, and whose event or which object a trigger watches.
 * Plain enums number from 0 in declaration order, so inserting or moving a member shifts the value
 * of every member after it.
 */
namespace MtgAdventure.Core.Rules.Abilities;

using System;

public enum AbilityKind
{
    Spell,
    Activated,
    Mana,
    Triggered,
    Static,
    Enchant,
    Replacement,
    Delayed,
    AsEnters,
    Granted,
}

/// <summary>
/// Each limit is one bit, 1 &lt;&lt; 0 through 1 &lt;&lt; 30, so any mix fits one int with bit 31,
/// the sign bit, left clear; an ability usable once per turn at sorcery speed carries OncePerTurn |
/// SorcerySpeed = 2 + 4 = 6, and testing one limit masks with its bit: 6 &amp; 4 is nonzero, so
/// SorcerySpeed is set.
/// </summary>
[Flags]
public enum ActivationLimits
{
    /// <summary>
    /// None is zero, so an ability with no limits has every bit clear.
    /// </summary>
    None = 0,
    OnlyYourTurn = 1 << 0,
    OncePerTurn = 1 << 1,
    SorcerySpeed = 1 << 2,
    OnlyYourUpkeep = 1 << 3,
    OpponentsTurn = 1 << 4,
    BeforeAttackers = 1 << 5,
    BeforeCombatDamage = 1 << 6,
    OnlyUpkeep = 1 << 7,
    AnyPlayer = 1 << 8,
    DuringCombat = 1 << 9,
    BeforeBlockers = 1 << 10,
    DeclareAttackersStep = 1 << 11,
    DeclareBlockersStep = 1 << 12,
    EndOfCombatStep = 1 << 13,
    OpponentsOnly = 1 << 14,
    AfterUpkeep = 1 << 15,
    AfterCombat = 1 << 16,
    FromGraveyard = 1 << 17,
    OnlyOnce = 1 << 18,
    BeforeEndOfCombat = 1 << 19,
    OpponentChoosesMode = 1 << 20,
    FromHand = 1 << 21,
    OwnerOnly = 1 << 22,
    AttachedControllerOnly = 1 << 23,
    AfterBlockers = 1 << 24,
    FlashSacrifice = 1 << 25,
    BeforeCombat = 1 << 26,
    OnlyYourEndStep = 1 << 27,
    Cycling = 1 << 28,
    BeforeEndStep = 1 << 29,
    SpecialAction = 1 << 30,
}

public enum CostChoiceKind
{
    Self,
    AnyCard,
    LastDrawn,
    Random,
    Matching,
}

public enum DamageRecipient
{
    Any,
    Player,
    Creature,
    PlayerInCombat,
}

public enum TargetKind
{
    Any,
    Player,
    Opponent,
    Object,
    Ability,
    SpellOrAbilityTargetingOnly,
    SpellOrAbilityTargeting,
    StackAbility,
    SpellOrAbilityWithSingleTarget,
    SpellOrAbility,
    ActivatedAbilityWithSingleTarget,
    PlayerOrObject,
}

/// <summary>
/// Events a trigger can listen for, spanning zone moves, combat, turn steps, damage, life, casting
/// and counters; the graveyard and exile upkeep variants are separate members from plain Upkeep.
/// </summary>
public enum TriggerEvent
{
    EntersBattlefield,
    Dies,
    PutIntoGraveyard,
    LeavesBattlefield,
    ReturnedToHand,
    Attacks,
    Blocks,
    AttacksOrBlocks,
    BecomesBlocked,
    BlocksOrBecomesBlocked,
    NotBlocked,
    Upkeep,
    DrawStep,
    BeginningOfCombat,
    EndOfCombat,
    EndStep,
    GraveyardUpkeep,
    GraveyardEndStep,
    Regenerates,
    Cleanup,
    Cast,
    CastSelf,
    DealsDamage,
    DealtDamage,
    BecomesTapped,
    BecomesUntapped,
    TappedForMana,
    PlayerDamaged,
    LandPlayed,
    AttackersDeclared,
    ActivatedWithoutTap,
    Draws,
    MainPhase,
    ExileUpkeep,
    State,
    ControlLost,
    ControlGained,
    Discards,
    LosesLife,
    WinsFlip,
    PlayerCycles,
    TurnedFaceUp,
    BecomesUnattached,
    Shuffles,
    GainsLife,
    Destroyed,
    CumulativeUpkeepNotPaid,
    DiscardedByOpponent,
    OpponentCausedDiscard,
    TargetsChosen,
    Cycled,
    ExiledWithMadness,
    SpellCountered,
    PlayerBecomesTarget,
    PutIntoGraveyardFromAnywhere,
    PutIntoGraveyardByOpponent,
    DestroyedByOpponent,
    PhasesOut,
    PhasesIn,
    BecomesTarget,
    RevealsFirstDraw,
    PutIntoGraveyardFromLibrary,
    Attacked,
    BlockersDeclared,
    TimeCounterRemoved,
    LastTimeCounterRemoved,
    ResolvedIntoGraveyard,
    HauntedDies,
    PutIntoHandFromGraveyard,
    OpeningHand,
    CumulativeUpkeepPaid,
    LosesFlip,
    EchoPaid,
    Sacrificed,
    AuraAttached,
    AbilityActivated,
}

public enum TriggerSubjectKind
{
    Self,
    Attached,
    Matching,
    ThatObject,
}

/// <summary>
/// Whose event counts for a trigger; Any is first and so is the default.
/// </summary>
public enum TriggerWhose
{
    Any,
    You,
    Each,
    Opponent,
    AttachedController,
    ThatPlayer,
    ChosenPlayer,
    EnchantedPlayer,
}
