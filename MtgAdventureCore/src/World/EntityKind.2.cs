namespace MtgAdventure.Core.World;

/// <summary>
/// What an on-map entity is — the avatar, a creature, a chest, or a site.
/// </summary>
public enum EntityKind
{
    /// <summary>
    /// Player marks the avatar itself, not a non-player opponent.
    /// </summary>
    Player,
    Monster,
    Chest,
    Site,
}
