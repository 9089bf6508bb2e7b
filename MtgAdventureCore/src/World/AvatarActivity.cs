namespace MtgAdventure.Core.World;

/// <summary>What your own avatar is doing right now.</summary>
public enum AvatarActivity
{
    /// <summary>On the road — the default.</summary>
    Exploring,
    /// <summary>In a town or village.</summary>
    InTown,
    /// <summary>In a duel.</summary>
    InDuel,
    /// <summary>Away from play.</summary>
    Away,
}
