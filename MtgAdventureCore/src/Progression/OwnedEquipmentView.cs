namespace MtgAdventure.Core.Progression;

/// <summary>One row of the owned-equipment list / shop view.</summary>
public sealed record OwnedEquipmentView(EquipmentView Item, int Owned, int Worn, int SellPrice);
