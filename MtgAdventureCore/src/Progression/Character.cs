using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Progression;

/// <summary>A player's character: looks, purse, standing and what it carries between towns.</summary>
public sealed class Character
{
    public required string Id { get; init; }
    public string Name { get; set; } = string.Empty;
    public string Sprite { get; set; } = string.Empty;
    public ManaColor? Color { get; set; }
    public ManaColor? Clothing { get; set; }
    public int Gold { get; set; } = ProgressionRules.StartingGold;
    public int? LastTownId { get; set; }
    public int Life { get; set; } = ProgressionRules.StartingLife;
    public int DuelsWon { get; set; }
    public int DuelsLost { get; set; }
    public int WizardsBeaten { get; set; }
    public bool IsEdited { get; set; }
    /// <summary>Whether the character took its starter in this world.</summary>
    public bool HasStarterHere { get; set; }
    public List<Quests.Quest> Quests { get; } = [];
    public Dictionary<ManaColor, int> Amulets { get; } = [];
    /// <summary>What the character bought from each merchant, by merchant id.</summary>
    public Dictionary<int, ShopPurchases> ShopPurchases { get; } = [];
}

/// <summary>What a character bought from one merchant: cards by id and items by id, with counts.</summary>
public sealed class ShopPurchases
{
    public Dictionary<string, int> CardSales { get; } = [];
    public Dictionary<string, int> Items { get; } = [];
}

/// <summary>A card offer: choose <paramref name="Picks"/> of <paramref name="Choices"/> cards, of a rarity when given.</summary>
public sealed record OfferSize(int Choices, int Picks, Rarity? Rarity);

/// <summary>One chosen printing of a card in a collection or deck.</summary>
public sealed class CopyData
{
    [JsonPropertyName("card")] public string Card { get; set; } = string.Empty;
    [JsonPropertyName("printing")] public string Printing { get; set; } = string.Empty;
    [JsonPropertyName("count")] public int Count { get; set; } = 1;
}

/// <summary>A reward waiting for the character: pick some of the offered cards.</summary>
public sealed class RewardOfferData
{
    [JsonPropertyName("source")] public string Source { get; set; } = string.Empty;
    [JsonPropertyName("choices")] public List<string> Choices { get; set; } = [];
    [JsonPropertyName("picks")] public int Picks { get; set; } = 1;
}
