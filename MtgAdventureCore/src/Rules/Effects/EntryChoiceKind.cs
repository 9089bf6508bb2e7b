namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// A choice a card makes as it enters the battlefield.
/// </summary>
public enum EntryChoiceKind
{
    /// <summary>Pick one of the listed options.</summary>
    Options,
    /// <summary>Pick an opponent ("As ~ enters, choose an opponent").</summary>
    Opponent,
    /// <summary>Copy an artifact on the battlefield.</summary>
    CopyArtifact,
    /// <summary>Copy any artifact.</summary>
    CopyAnyArtifact,
    /// <summary>Copy a creature on the battlefield.</summary>
    CopyCreature,
    /// <summary>Copy a creature, keeping this one's color.</summary>
    CopyCreatureKeepingColor,
    /// <summary>Pay life for white, or this enters tapped.</summary>
    PayLifeForWhite,
    /// <summary>Pay life, or this enters tapped.</summary>
    PayLife,
    /// <summary>Choose a color and an opponent.</summary>
    ColorAndOpponent,
    /// <summary>Pick one color.</summary>
    Color,
    /// <summary>Pick two basic land types.</summary>
    TwoLandTypes,
    /// <summary>Pick an opponent and a card name.</summary>
    OpponentAndName,
    /// <summary>Name a nonland card.</summary>
    NonlandName,
    /// <summary>Discard a land card.</summary>
    DiscardLand,
    /// <summary>Amplify.</summary>
    Amplify,
    /// <summary>Both a color AND a creature type.</summary>
    ColorAndCreatureType,
    /// <summary>Name a card.</summary>
    CardName,
    /// <summary>Pay life, or this enters tapped (the life-or-tapped variant).</summary>
    PayLifeOrTapped,
    /// <summary>Copy an enchantment.</summary>
    CopyEnchantment,
    /// <summary>Copy a land, entering tapped.</summary>
    CopyLandTapped,
    /// <summary>Copy a creature card in a graveyard.</summary>
    CopyGraveyardCreature,
    /// <summary>Flip a coin.</summary>
    CoinFlip,
    /// <summary>Attach to a creature.</summary>
    AttachToCreature,
    /// <summary>Pick a player.</summary>
    Player,
}
