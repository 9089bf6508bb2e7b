/*
 * Content vocabulary: two flag sets for card roles and card types, plain kinds for changelogs,
 * gear, rarity, releases, sets and spells, and lowercase string constants for subtypes and
 * supertypes.
 */
namespace MtgAdventure.Core.Content;

using System;

/// <summary>
/// Each role is its own bit, so one card can carry several: Ramp | CardDraw is 16 + 32 = 48, and
/// None (0) means no role at all.
/// </summary>
[Flags]
public enum CardRole
{
    None = 0,
    CreatureRemoval = 1,
    Bounce = 2,
    Counterspell = 4,
    ArtifactEnchantmentRemoval = 8,
    Ramp = 16,
    CardDraw = 32,
    Pump = 64,
}

/// <summary>
/// Types combine the same way, so an artifact creature is Artifact | Creature = 1 + 2 = 3.
/// </summary>
[Flags]
public enum CardTypes
{
    None = 0,
    Artifact = 1,
    Creature = 2,
    Enchantment = 4,
    Instant = 8,
    Land = 16,
    Planeswalker = 32,
    Sorcery = 64,
    Battle = 128,
    Kindred = 256,
}

public enum ChangelogSectionKind
{
    Added,
    Changed,
    Fixed,
}

public enum EquipmentKind
{
    Weapon,
    Armor,
    Trinket,
}

public enum Rarity
{
    Common,
    Uncommon,
    Rare,
    Mythic,
}

public enum ReleaseKind
{
    FirstRelease,
    Fixes,
    ContentUpdate,
    Expansion,
}

public enum SetKind
{
    Core,
    Expansion,
    Original,
    Reprint,
    Supplemental,
    Token,
}

public enum SpellKind
{
    Pilgrimage,
    Scrying,
    Shroud,
    Haste,
    Homeward,
}

public static class Subtypes
{
    public const string Aura = "aura";
    public const string Equipment = "equipment";
    public const string Fortification = "fortification";
    public const string Wall = "wall";
}

public static class Supertypes
{
    public const string Basic = "basic";
    public const string Legendary = "legendary";
    public const string Snow = "snow";
    public const string World = "world";
}
