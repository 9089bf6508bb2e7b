namespace MtgAdventure.Core.Rules.Filters;

/// <summary>What a reference resolves to during an effect.</summary>
public enum ReferenceKind
{
    /// <summary>
    /// References are resolved while an effect runs, so the plural ones (Targets, EachPlayer, the
    /// Players... groups) can resolve to zero or many objects. Callers must handle an empty result.
    /// </summary>
    Target,           // the chosen target
    Targets,          // all targets, in the order they were chosen
    Chosen,           // object/player chosen by a choice effect
    /// <summary>
    /// Self means the source object, but becomes its controller where a player is required.
    /// ThisCard is always the object.
    /// </summary>
    Self,              // the source (controller where a player is needed)
    ThisCard,          // "this/this card" — the source, as an object
    Attached,         // the permanent that this source (aura/equipment) is attached to
    ThatObject,        // that creature/card/spell — the referenced permanent
    You,               // you — the controller of this ability
    Owner,             // that creature's owner
    ThatPlayer,        // that player
    EachOpponent,     // each opponent
    EachPlayer,       // every player
    ControllerOfTarget,// the controller of the target permanent
    OwnerOfTarget,     // the owner of the target
    ControllerOfThatObject, // the controller of an object — "that creature's controller".
    OwnerOfThatObject, // the owner of an object — "that card's owner".
    ControllerOfAttached, // the controller of the attached permanent — "enchanted creature's controller".
    Sacrificed, // the permanent a cost sacrificed
    PlayerWithMostLife,            // the player with the most life
    PlayersWithLeastLife,          // each player with the least life
    PlayerWithMostCreatures,       // the player with the most creatures
    PlayerWithMostWizards,         // the player with the most Wizards
    /// <summary>
    /// PlayersWhoPaid, PlayersWhoDidntPay and PlayersWhoDidntDiscard only make sense after a Pay or
    /// discard step has run in the same effect.
    /// </summary>
    PlayersWhoDidntPay,            // the players who didn't pay
    PlayersWhoPaid,                // the players who paid — "those players"
    PlayersWhoLostFlip,            // the player(s) who lost the flip
    PlayersWithHighestNumber,      // the player(s) with the highest chosen number
    PlayersWhoDidntDiscard,        // the players who didn't discard
    TappedForCost,                 // the permanent tapped to pay a cost
    Creator,                      // the player who created this effect
    ControllersOfDestroyed,        // the controllers of the objects destroyed this way
    Discarded,                    // the card a cost discarded
    Exiled,                       // the card(s) a cost exiled
    PlayersDamagedBySelf,         // the players the source dealt damage to
    DefendingPlayer,              // the defending player in combat
    /// <summary>
    /// EachOtherPlayer excludes "that player", whereas EachPlayerButYou excludes the controller.
    /// They differ whenever those are different players.
    /// </summary>
    EachOtherPlayer,              // each OTHER player than "that player"
    EachPlayerButYou,             // each OTHER player than the controller
    OpponentsOfThatPlayer,        // each opponent of "that player"
    Granter,                      // the controller of the permanent that granted this effect
    ChosenPlayer,                 // the player chosen for this activation
    LastRedSpellDamager,          // the player last dealt damage by a red spell
    SacrificedCards,              // every card a sacrifice cost sacrificed
    /// <summary>
    /// Matching is only bound while enumerating matching permanents, not outside that loop.
    /// </summary>
    Matching,                    // the object matched while enumerating each matching permanent
    SourceOfTarget,              // the source of the targeted ability/spell on the stack
    Remembered,                  // the cards remembered by an effect
    RememberedPlayers,           // the players remembered by an effect ("those players")
    DestroyedCards,              // the permanents destroyed this way
    PlayerWithMostCardsInHand,   // the player with the most cards in hand
    EachTeammate,                // each teammate
}
