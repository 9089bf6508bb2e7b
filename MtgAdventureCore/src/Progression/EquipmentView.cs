using MtgAdventure.Core.Content;

namespace MtgAdventure.Core.Progression;

/// <summary>One piece of equipment with its effects. View-type only.</summary>
public sealed record EquipmentView(
    string Id,
    string Name,
    EquipmentKind Kind,
    Rarity Rarity,
    IReadOnlyList<string> Effects);
