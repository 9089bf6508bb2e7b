/*
 * Holds the creature types a player can name as one read-only list of lowercase words in
 * alphabetical order, so callers can index it or show it as given.
 */
namespace MtgAdventure.Core.Content;

/// <summary>The creature types a player can name, in a fixed order.</summary>
public static class CreatureTypes
{
    /// <summary>
    /// Entries are lowercase like the subtypes CardLibrary stores on each CardDefinition, so an
    /// ordinal comparison against a card's Subtypes needs no case folding.
    /// </summary>
    public static readonly IReadOnlyList<string> All =
    [
        "angel", "ape", "avatar", "bat", "bear", "beast", "bird", "cat", "centaur", "cleric", "construct",
        "demon", "djinn", "dragon", "drake", "dryad", "dwarf", "efreet", "elemental", "elephant", "elf",
        "faerie", "fish", "fungus", "gargoyle", "giant", "gnome", "goblin", "golem", "gorgon", "griffin",
        "horror", "horse", "human", "hydra", "illusion", "imp", "insect", "knight", "kraken", "leviathan",
        "lizard", "merfolk", "minotaur", "monk", "ogre", "orc", "pegasus", "phoenix", "plant", "rat",
        "rogue", "salamander", "saproling", "serpent", "shade", "shaman", "skeleton", "sliver", "snake",
        "soldier", "specter", "spider", "spirit", "thrull", "treefolk", "troll", "unicorn", "vampire",
        "wall", "warrior", "whale", "wizard", "wolf", "wraith", "wurm", "zombie",
    ];
}
