using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Quests;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Progression;

/// <summary>A character as its own screens show it.</summary>
public sealed record CharacterView
{
    public bool HasStarted { get; init; }
    public bool IsNewHere { get; init; }
    public string Color { get; init; } = string.Empty;
    public string Sprite { get; init; } = string.Empty;
    public ManaColor? Clothing { get; init; }
    public int DuelsWon { get; init; }
    public int DuelsLost { get; init; }
    public int WizardsBeaten { get; init; }
    public int Gold { get; init; }
    public int Life { get; init; }
    public int DuelLife { get; init; }
    public CardView? Commander { get; init; }
    public bool UsesCommanders { get; init; }
    public IReadOnlyList<CardView> Commanders { get; init; } = [];
    public IReadOnlyList<CardView> StarterCommanders { get; init; } = [];
    public IReadOnlyList<string> FoundPrintings { get; init; } = [];
    public int DeckCount { get; init; }
    public string DeckProblem { get; init; } = string.Empty;
    public IReadOnlyList<SavedDeckView> Decks { get; init; } = [];
    public IReadOnlyList<AchievementView> Achievements { get; init; } = [];
    public int ActiveDeck { get; init; }
    public bool UsesSideboards { get; init; }
    public IReadOnlyList<OwnedCardView> Cards { get; init; } = [];
    public IReadOnlyList<OwnedEquipmentView> Equipment { get; init; } = [];
    public IReadOnlyList<WornEquipmentView> Worn { get; init; } = [];
    public IReadOnlyList<string> Bonuses { get; init; } = [];
    public string TownName { get; init; } = string.Empty;
    public ShopView? Shop { get; init; }
    public IReadOnlyList<RewardOfferView> Rewards { get; init; } = [];
    public DuelRewardsView? DuelRewards { get; init; }
    public QuestLogView Quests { get; init; } = new();
    public IReadOnlyDictionary<string, int> Amulets { get; init; } = new Dictionary<string, int>();
    public IReadOnlyList<SpellView> Spells { get; init; } = [];
    public ManaColor? TownBiome { get; init; }
    public SpellView? SpellOffer { get; init; }
    public int BarberPrice { get; init; }
    public string Message { get; init; } = string.Empty;
}

public sealed record AchievementView(string Id, string Name, string Description, string Group, AchievementScope Scope,
    int Progress, int Target, AchievementReward Reward, ManaColor? RewardColor, bool IsMet);

/// <summary>A card of the collection and how many copies the character owns and has in the active deck.</summary>
public sealed record OwnedCardView(CardView Card, int Owned, int InDeck);

public sealed record SavedDeckView(string Name, int CardCount, string Problem);

public sealed record SpellView(SpellKind Kind, string Name, int Price);

/// <summary>Pick <paramref name="Picks"/> of the offered cards; <paramref name="Source"/> says what earned them.</summary>
public sealed record RewardOfferView(string Source, IReadOnlyList<CardView> Choices, int Picks);

/// <summary>What the last duel won.</summary>
public sealed record DuelRewardsView(int Gold, IReadOnlyList<CardView> Cards);

/// <summary>A piece of equipment for sale, its price and how many are left.</summary>
public sealed record EquipmentOfferView(EquipmentView Item, int Price, int Left);

/// <summary>A sideboard plan against one opponent: the cards to take out and to put in.</summary>
public sealed class PlanData
{
    [JsonPropertyName("out")] public Dictionary<string, int> Out { get; set; } = [];
    [JsonPropertyName("in")] public Dictionary<string, int> In { get; set; } = [];
}
