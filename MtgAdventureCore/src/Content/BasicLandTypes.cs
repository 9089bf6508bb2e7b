using System.Collections.Generic;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Content;

/// <summary>
/// The five basic land subtypes ("Forest", "Swamp") and the colour each
/// one taps for.
/// </summary>
public static class BasicLandTypes
{
    public const string Plains = "plains";

    public const string Island = "island";

    public const string Swamp = "swamp";

    public const string Mountain = "mountain";

    public const string Forest = "forest";

    /// <summary>The five lowercase subtype words, in WUBRG order.</summary>
    public static readonly IReadOnlyList<string> All =
        [Plains, Island, Swamp, Mountain, Forest];

    /// <summary>
    /// Lookup ignores case, so "Forest" and "forest" both resolve.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, ManaColor> Colors =
        new Dictionary<string, ManaColor>(System.StringComparer.OrdinalIgnoreCase)
        {
            [Plains] = ManaColor.White,
            [Island] = ManaColor.Blue,
            [Swamp] = ManaColor.Black,
            [Mountain] = ManaColor.Red,
            [Forest] = ManaColor.Green
        };

    /// <summary>Colour a basic land subtype produces, or null.</summary>
    public static ManaColor? ColorOf(string landType) =>
        Colors.TryGetValue(landType, out var color) ? color : null;
}
