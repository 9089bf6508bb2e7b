namespace MtgAdventure.Core.World;

/// <summary>
/// An area's tree cover.
/// </summary>
public enum CoverKind
{
    /// <summary>
    /// Whole, Scattered and Groves are degrees of cover. Members have implicit values, so keep the
    /// order if they are stored.
    /// </summary>
    Whole,
    Scattered,
    Groves,
}
