/*
 * Five dungeon kinds; an unset value reads as Tower.
 */
namespace MtgAdventure.Core.Dungeons;

public enum DungeonKind
{
    Tower,
    Grotto,
    Keep,
    Crypt,
    Cave,
}
