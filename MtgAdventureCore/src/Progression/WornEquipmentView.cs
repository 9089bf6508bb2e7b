namespace MtgAdventure.Core.Progression;

/// <summary>One filled slot of the worn-equipment panel; <see cref="ItemId"/>
/// is the id of the item worn in that slot.</summary>
public sealed record WornEquipmentView(EquipmentSlot Slot, string ItemId);
