/*
 * Holds one player's state as an immutable snapshot set through object initializers; every string
 * and collection defaults to empty and Stats to a new object, so PlayableTopCard is the only
 * member that can be null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

public sealed class PlayerView
{
    /// <summary>
    /// Condition Never overrides a WhenWritingDefault policy, so seat 0 is still written instead of
    /// being dropped as a default value.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int Seat { get; init; }
    public int Team { get; init; }
    public string Name { get; init; } = "";
    public string Avatar { get; init; } = "";
    public ManaColors DeckColors { get; init; }
    public int Life { get; init; }
    public int StartingLife { get; init; }
    public int LibraryCount { get; init; }
    public int HandCount { get; init; }
    /// <summary>
    /// HandCount is set independently of these lists, so an empty list does not mean an empty hand.
    /// </summary>
    public IReadOnlyList<CardView> RevealedHand { get; init; } = [];
    public IReadOnlyList<CardView> AllyHand { get; init; } = [];
    public string RevealedTopCard { get; init; } = "";
    public CardView? PlayableTopCard { get; init; }
    public IReadOnlyList<ManaAmount> ManaPool { get; init; } = [];
    public IReadOnlyList<string> RestrictedMana { get; init; } = [];
    public int DamageTakenThisTurn { get; init; }
    public int Poison { get; init; }
    public bool HasLost { get; init; }
    public bool HasKeptHand { get; init; }
    public bool IsActive { get; init; }
    public int InitiativeRoll { get; init; }

    public int Initiative { get; init; }
    public IReadOnlyList<string> AnteCardIds { get; init; } = [];
    public IReadOnlyList<string> AnteNames { get; init; } = [];
    public IReadOnlyList<CardView> Graveyard { get; init; } = [];
    public IReadOnlyList<CardView> Exile { get; init; } = [];
    public IReadOnlyList<CardView> Command { get; init; } = [];
    public string CommanderName { get; init; } = "";
    public int CommanderTax { get; init; }

    public IReadOnlyDictionary<int, int> CommanderDamage { get; init; } =
        new Dictionary<int, int>();
    public int CommanderDamageLimit { get; init; }

    public IReadOnlyList<string> Boons { get; init; } = [];

    /// <summary>
    /// Each PlayerView gets its own fresh Stats instance, so views built without one never share an
    /// object.
    /// </summary>
    public DuelStatsView Stats { get; init; } = new();
}
