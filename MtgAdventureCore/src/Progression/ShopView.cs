using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Progression;

/// <summary>One priced, stocked offer in the shop view.</summary>
public sealed record ShopOfferView(CardView Card, Rarity Rarity, int Price, int Left);

/// <summary>
/// A town shop's inventory: buy offers at their prices with
/// remaining stock, equipment offers, and the sealed pack set,
/// price and size. View-type only — the shell prints, input
/// answers selection.
/// </summary>
public sealed record ShopView(
    string TownName,
    IReadOnlyList<ShopOfferView> Offers,
    IReadOnlyList<EquipmentOfferView> EquipmentOffers,
    string SetName,
    IReadOnlyList<string> SetCodes,
    int PackPrice,
    int PackCards);
