/*
 * Maps a world save's JSON, keyed by snake_case names, onto mutable classes whose initializers
 * supply the values used when a key is absent. CharacterData is the root record and holds
 * collection and deck dictionaries (card key to count), a list of DeckData, an optional
 * PositionData, and per-key ShopPurchasesData. PositionData also reduces a location to a single
 * integer ordinal, which places higher tiers in higher bands.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Progression;

// ---------------------------------------------------------------------------
// JSON DTOs
// ---------------------------------------------------------------------------

public sealed class CharacterData
{
    /// <summary>
    /// Each initializer runs at construction, so a save lacking the key keeps this default rather
    /// than null.
    /// </summary>
    [JsonPropertyName("name")] public string Name { get; set; } = "";
    [JsonPropertyName("sprite")] public string Sprite { get; set; } = "character/CharFrankWhite";
    [JsonPropertyName("color")] public string Color { get; set; } = "C1";
    [JsonPropertyName("clothing")] public string Clothing { get; set; } = "None";
    [JsonPropertyName("gold")] public int Gold { get; set; } = 250;
    [JsonPropertyName("last_town")]
    public int? LastTownId { get; set; }

    [JsonPropertyName("life")] public int Life { get; set; }
    [JsonPropertyName("collection")] public Dictionary<string, int> Collection { get; set; } = new();
    [JsonPropertyName("decks")] public List<DeckData> Decks { get; set; } = new();
    [JsonPropertyName("active_deck")] public int ActiveDeck { get; set; }
    [JsonPropertyName("extra_decks")] public bool HadExtraDecks { get; set; }
    [JsonPropertyName("sideboards")] public bool UsesSideboards { get; set; }
    [JsonPropertyName("deck")] public Dictionary<string, int> Deck { get; set; } = new();
    [JsonPropertyName("commander")] public string Commander { get; set; } = "";
    [JsonPropertyName("found_printings")] public List<string> FoundPrintings { get; set; } = new();
    [JsonPropertyName("print_choices")] public Dictionary<string, string> PrintChoices { get; set; } = new();
    [JsonPropertyName("collection_copies")] public List<CopyData> CollectionCopies { get; set; } = new();
    [JsonPropertyName("deck_copies")] public List<CopyData> DeckCopies { get; set; } = new();
    /// <summary>
    /// Left null unless the save carries a position object, so readers must check it before use.
    /// </summary>
    [JsonPropertyName("position")] public PositionData? Position { get; set; }
    /// <summary>
    /// Each inner list is one separate group of entries, kept in saved order.
    /// </summary>
    [JsonPropertyName("pending_rewards")] public List<List<string>> PendingRewards { get; set; } = new();
    [JsonPropertyName("reward_offers")] public List<RewardOfferData> RewardOffers { get; set; } = new();
    [JsonPropertyName("quests")] public List<Quests.QuestData> Quests { get; set; } = new();

    // RPG fields
    [JsonPropertyName("equipment")] public List<string> Equipment { get; set; } = new();
    [JsonPropertyName("equipped")] public Dictionary<string, string> Equipped { get; set; } = new();
    [JsonPropertyName("duels_won")] public int DuelsWon { get; set; }
    [JsonPropertyName("duels_lost")] public int DuelsLost { get; set; }
    [JsonPropertyName("wizards_beaten")] public int WizardsBeaten { get; set; }
    [JsonPropertyName("amulets")] public Dictionary<string, int> Amulets { get; set; } = new();
    [JsonPropertyName("spells")] public List<string> Spells { get; set; } = new();
    [JsonPropertyName("shop_purchases")] public Dictionary<string, ShopPurchasesData> ShopPurchases { get; set; } = new();
}

public sealed class DeckData
{
    [JsonPropertyName("cards")] public Dictionary<string, int> Cards { get; set; } = new();
    [JsonPropertyName("commander")] public string Commander { get; set; } = "";
    [JsonPropertyName("sideboard")] public Dictionary<string, int> Sideboard { get; set; } = new();
    [JsonPropertyName("sideboard_commander")] public string SideboardCommander { get; set; } = "";
    [JsonPropertyName("composition")] public string Composition { get; set; } = "";
    [JsonPropertyName("plans")] public Dictionary<string, PlanData> Plans { get; set; } = new();
}

public sealed class PositionData
{
    [JsonPropertyName("tier")] public int Tier { get; set; } = 1;
    [JsonPropertyName("map")] public double Map { get; set; } = 1;
    [JsonPropertyName("x")] public double X { get; set; }
    [JsonPropertyName("y")] public double Y { get; set; }

    /// <summary>
    /// Tiers at or above 20000 collapse to the fixed value 20000. Below 1000 the map value fills
    /// the low digits: tier 1, map 1 gives 10000 + 1000 = 11000. Otherwise x and y are packed: tier
    /// 1000, x 0.5, y 0.25 gives 10,000,000 + 500*100 + 250 = 10,050,250.
    /// </summary>
    public static int StatusOrdinal(int tier, double map, double x, double y)
    {
        if (tier >= 20000)
            return 20000;
        if (tier < 1000)
            return tier * 10000 + ScaledInt(map);
        return tier * 10000 + ScaledInt(x) * 100 + ScaledInt(y);
    }

    /// <summary>
    /// Keeps three decimal places as an integer; Math.Round's default sends exact midpoints to the
    /// even neighbour.
    /// </summary>
    private static int ScaledInt(double value) => (int)System.Math.Round(value * 1000.0);
}

public sealed class ShopPurchasesData
{
    /// <summary>
    /// Both maps count per key, starting empty when the save omits them.
    /// </summary>
    [JsonPropertyName("card_sales")] public Dictionary<string, int> CardSales { get; set; } = new();
    [JsonPropertyName("items")] public Dictionary<string, int> Items { get; set; } = new();
}
