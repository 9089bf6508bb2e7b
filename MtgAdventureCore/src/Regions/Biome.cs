/*
 * Thirteen region biomes; an unset value reads as Tundra.
 */
namespace MtgAdventure.Core.Regions;

public enum Biome
{
    Tundra,
    Taiga,
    Glacier,
    Jungle,
    Savanna,
    Desert,
    Moor,
    Fungal,
    Autumn,
    Darkwood,
    Wasteland,
    Highland,
    BoneWastes,
}
