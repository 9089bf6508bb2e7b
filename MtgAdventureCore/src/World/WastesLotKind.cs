namespace MtgAdventure.Core.World;

/// <summary>The kinds of lot on the wastes map.</summary>
public enum WastesLotKind
{
    /// <summary>
    /// Implicit values follow declaration order, so reordering shifts any stored lot kinds.
    /// </summary>
    Cemetery,
    Ruins,
    Camp,
    Village,
    Chapel,
}
