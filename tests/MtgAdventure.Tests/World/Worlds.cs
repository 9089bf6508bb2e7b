using MtgAdventure.Core.Progression;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;

namespace MtgAdventure.Tests.World;

/// <summary>Small maps and avatars made for the tests.</summary>
internal static class Worlds
{
    /// <summary>A map of plains with a water border, a swamp and a forest, two towns, a castle and the gate.</summary>
    public static WorldMap Map(int cells = 30)
    {
        var terrain = new Terrain[cells * cells];
        for (var y = 0; y < cells; y++)
            for (var x = 0; x < cells; x++)
                terrain[y * cells + x] = x == 0 || y == 0 || x == cells - 1 || y == cells - 1 ? Terrain.Water
                    : x > cells / 2 ? Terrain.Forest : y > cells / 2 ? Terrain.Swamp : Terrain.Plains;
        var reachable = terrain.Select(TerrainRules.IsPassable).ToArray();
        return new WorldMap(cells, cells, terrain, reachable,
            [new Town(1, "Ashby", new GridPosition(4, 4)), new Town(2, "Brook", new GridPosition(50, 50))],
            new GridPosition(2, 2), [new Castle(1, ManaColor.Black, new GridPosition(10, 50))], new GridPosition(56, 4));
    }

    public static PlayerAvatar Avatar(string key, GridPosition position, Character? character = null) => new()
    {
        Id = key.Length, Key = key, Name = key, Sprite = "character/" + key, Position = position,
        Character = character ?? new Character { Id = key },
    };
}
