/*
 * Defines the read-only shapes a duel is reported in: a DuelView holds PlayerView entries and
 * pending DecisionView entries, while CardView, AbilityView, RuleView and ButtonTree describe
 * cards, their abilities and nested button prompts. Every member is init-only, so a view is filled
 * once through an object initializer and not changed afterward. DuelJsonContext is a
 * source-generated System.Text.Json context registered for DuelView and GameAction. It writes
 * snake_case names and enums as their names, and it omits any member whose value is its type's
 * default.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views
{
    /// <summary>
    ///     Serializable snapshot of the game state, built per seat. Hands and libraries are exposed as counts.
    /// </summary>
    public class DuelView
    {
        public int Turn { get; init; }
        public string Phase { get; init; } = string.Empty;
        /// <summary>
        /// Under the context's WhenWritingDefault rule a value of 0 is left out of the JSON, so a
        /// reader must treat a missing active_player as seat 0; the same holds for main_player and
        /// seat.
        /// </summary>
        public int ActivePlayer { get; init; }
        public int MainPlayer { get; init; }
        public bool GameOver { get; init; }
        /// <summary>
        /// Nullable so a seat-0 winner still appears: null is omitted, but a Winner of 0 differs
        /// from the nullable default and is written as "winner": 0.
        /// </summary>
        public int? Winner { get; init; }
        /// <summary>
        /// Serialized as "loosers" under the snake_case policy; the empty default is a non-null
        /// list, so it is still written as [] rather than omitted.
        /// </summary>
        public IReadOnlyList<int> Loosers { get; init; } = [];
        public bool Waiting { get; init; }
        public bool Committed { get; init; }

        public int Seat { get; init; }

        public int ViewerSeat { get; init; }

        public IReadOnlyList<PlayerView> Players { get; init; } = [];
        public IReadOnlyList<DecisionView> PendingDecisions { get; init; } = [];
        /// <summary>
        /// Elements are typed as object, so the JSON written for each entry depends on that
        /// element's runtime type, not on this declaration.
        /// </summary>
        public IReadOnlyList<object> GameLog { get; init; } = [];
    }

    public class PlayerView
    {
        public int Seat { get; init; }
        /// <summary>
        /// A Life of 0 equals the int default and is dropped from the JSON, so a missing life field
        /// means 0, not unknown.
        /// </summary>
        public int Life { get; init; }
        public int Hand { get; init; }
        public int Library { get; init; }

        /// <summary>
        /// When null, the client field is left out of the JSON entirely.
        /// </summary>
        public ClientPipView? Client { get; init; }

        public DeckviewView? Deckview { get; init; }
    }

    public class DeckviewView
    {
        public IReadOnlyList<DeckviewSectionView> Sections { get; init; } = [];
    }

    public class DeckviewSectionView
    {
        public string Type { get; init; } = string.Empty;

        public int Count { get; init; }

        public int Percent { get; init; }

        public IReadOnlyList<DeckviewCardView> Cards { get; init; } = [];

        public int Rest { get; init; }
    }

    public class DeckviewCardView
    {
        public string Name { get; init; } = string.Empty;
        public int Count { get; init; }

        public string? Rarity { get; init; }

        public VersionView? Version { get; init; }
    }

    public class ClientPipView
    {
        public string? Status { get; init; }

        public string? Label { get; init; }
    }

    public class DecisionView
    {
        public string Key { get; init; } = string.Empty;
        /// <summary>
        /// Written as the enum member's name rather than its number because the context sets
        /// UseStringEnumConverter.
        /// </summary>
        public DecisionKind Kind { get; init; }
        public int Pid { get; init; }
        public int? ChosenSeat { get; init; }
        public string? Choice { get; init; }
    }

    public class CardView
    {
        public int Id { get; init; }
        public string CardId { get; init; } = string.Empty;
        public IReadOnlyList<int> CastableHalves { get; init; } = [];
        public string PrintingId { get; init; } = string.Empty;
        public string AppearsAs { get; init; } = string.Empty;
        public string TextFrom { get; init; } = string.Empty;
        public bool IsFaceDown { get; init; }
        public bool IsFlipped { get; init; }
        public string Name { get; init; } = string.Empty;
        public int Owner { get; init; }
        public int Controller { get; init; }
        public Zone Zone { get; init; }
        public int ManaValue { get; init; }

        /// <summary>Whether the card has an {X} in its cost.</summary>
        public bool HasVariableCost { get; init; }

        public bool IsLand { get; init; }

        public bool IsCreature { get; init; }
        public CardTypes Types { get; init; }
        public ManaColors Colors { get; init; }

        /// <summary>
        /// JsonIgnore keeps this value out of every serialized snapshot, so only in-process code
        /// holding the CardView can read it.
        /// </summary>
        [JsonIgnore]
        public ManaColors TextColors { get; init; }

        [JsonIgnore]
        public ManaColors TextLandTypes { get; init; }
        public IReadOnlyList<string> Supertypes { get; init; } = [];
        public IReadOnlyList<string> Subtypes { get; init; } = [];
        /// <summary>
        /// Nullable so a card with no power (null, omitted) stays distinct from power 0, which is
        /// written because 0 differs from the nullable default.
        /// </summary>
        public int? Power { get; init; }
        public int? Toughness { get; init; }
        public int Damage { get; init; }
        public bool IsTapped { get; init; }
        public bool IsPhasedOut { get; init; }
        public bool IsSummoningSick { get; init; }
        public bool IsAttacking { get; init; }
        public int? AttackedSeat { get; init; }
        public int? BlockingId { get; init; }
        public int? AttachedToId { get; init; }
        public int? AttachedToSeat { get; init; }
        public int RegenerationShields { get; init; }
        public int PreventedDamage { get; init; }
        public bool IsToken { get; init; }
        public bool IsCommander { get; init; }

        [JsonIgnore]
        public bool DiedThisTurn { get; init; }

        /// <summary>
        /// The initializer runs per instance, so each CardView built without counters gets its own
        /// empty dictionary and no default is shared between cards.
        /// </summary>
        public IReadOnlyDictionary<string, int> Counters { get; init; } = new Dictionary<string, int>();

        public IReadOnlyList<string> Keywords { get; init; } = [];

        public IReadOnlyDictionary<string, int> ExtraKeywordInstances { get; init; } = new Dictionary<string, int>();

        public IReadOnlyList<RuleView> Rules { get; init; } = [];

        public IReadOnlyList<AbilityView> Abilities { get; init; } = [];

        public string? Choice { get; init; }

        public int? ChosenSeat { get; init; }

        public ManaColor? ChosenColor { get; init; }
    }

    public class AbilityView
    {
        public string Id { get; init; } = string.Empty;
        public bool Enabled { get; init; }

        public bool Targetable { get; init; }

        public string Text { get; init; } = string.Empty;

        public ButtonTree? DirectPrompt { get; init; }

        /// <summary>
        /// Null and empty serialize differently: null is omitted, while an empty list is non-null
        /// and is written as [].
        /// </summary>
        public IReadOnlyList<AbilityView>? Options { get; init; }

        public string? BackPromptId { get; init; }
    }

    public class RuleView
    {
        /// <summary>
        /// The null-forgiving default means construction code has to assign Rule; JsonIgnore keeps
        /// the rule object itself out of the JSON, leaving only value_binding and stale.
        /// </summary>
        [JsonIgnore]
        public Rule Rule { get; init; } = null!;

        public int? ValueBinding { get; init; }
        public bool Stale { get; init; }
    }

    public class ButtonTree
    {
        /// <summary>
        /// Children have the same type, so prompts can nest recursively; the default is a non-null
        /// empty list, which serializes as [] rather than being omitted.
        /// </summary>
        public IReadOnlyList<ButtonTree> Buttons { get; init; } = [];

        public string? Id { get; init; }
        public string? Art { get; init; }
        public string? Ask1 { get; init; }
        public string? Ask2 { get; init; }
        public string? Message { get; init; }

        public string? BackId { get; init; }
        public string? BackArt { get; init; }

        public string? ArtFormat { get; init; }
    }

    [JsonSourceGenerationOptions(
        UseStringEnumConverter = true,
        PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault)]
    [JsonSerializable(typeof(DuelView))]
    [JsonSerializable(typeof(GameAction))]
    internal sealed partial class DuelJsonContext : JsonSerializerContext;
}
