namespace MtgAdventure.Core.Sites;

/// <summary>What a revealed site turned out to be.</summary>
public enum SiteKind
{
    /// <summary>A small cache.</summary>
    Cache,
    /// <summary>A shrine.</summary>
    Shrine,
    /// <summary>A merchant by the road.</summary>
    Merchant,
}
