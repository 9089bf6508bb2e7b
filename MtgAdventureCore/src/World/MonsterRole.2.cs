namespace MtgAdventure.Core.World;

/// <summary>What role a creature plays; almost every type spawns as <see cref="Roaming"/>.</summary>
public enum MonsterRole
{
    /// <summary>
    /// Roaming is value 0, so an unset role reads as an ordinary roaming creature.
    /// </summary>
    Roaming,
    SiegeChampion,
    Occupier,
    Wizard,
    Arzakon,
    /// <summary>A creature being hunted.</summary>
    Quarry,
    /// <summary>Guards a dungeon.</summary>
    DungeonGuard,
    /// <summary>The dungeon's boss.</summary>
    DungeonBoss,
    Lieutenant,
    Council,
    Rival,
    Assassin,
    /// <summary>The roaming creature under the name the monster's role checks use.</summary>
    RandomWizard = Roaming,
}
