using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Land mana substitutions effective until end of turn.</summary>
public sealed record LandManaRule(CardFilter Land, ManaColor To, int SourceObjectId, int Controller)
{
    /// <summary>Whether matching lands produce one mana of a color of the controller's choice instead of any other type and amount.</summary>
    public bool IsOneOfAnyColor { get; init; }
}
