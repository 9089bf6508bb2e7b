using System.Collections.ObjectModel;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

/// <summary>
/// A view for a single card.
/// </summary>
public sealed class CardView
{
    public int Id { get; init; }
    public string CardId { get; init; } = "";
    public IReadOnlyList<int>? CastableHalves { get; init; }
    public string? PrintingId { get; init; }
    public string? AppearsAs { get; init; }
    public string? TextFrom { get; init; }

    // — state flags —
    public bool IsFaceDown { get; init; }
    public bool IsFlipped { get; init; }

    // — definition passthrough —
    public string Name { get; init; } = "";
    /// <summary>
    /// Owner and Controller are plain ints, so seat 0 is left out of the JSON and readers must
    /// treat a missing value as 0.
    /// </summary>
    public int Owner { get; init; }
    public int Controller { get; init; }
    /// <summary>
    /// Required because no default zone is meaningful, and init-only setters give no later chance
    /// to assign it.
    /// Always written, the library (the enum's default) too, so that it reads back.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public required Zone Zone { get; init; }
    public int ManaValue { get; init; }
    public bool HasVariableCost { get; init; }

    // Type shorthands
    public bool IsLand { get; init; }
    public bool IsCreature { get; init; }

    public CardTypes Types { get; init; }
    public ManaColors Colors { get; init; }
    /// <summary>
    /// Empty lists are not a default value, so they are still written as [] rather than omitted.
    /// </summary>
    public IReadOnlyList<string> Supertypes { get; init; } = [];
    public IReadOnlyList<string> Subtypes { get; init; } = [];
    /// <summary>
    /// Nullable so that a printed 0 is still written, since under the duel JSON context only null
    /// is dropped for this property.
    /// </summary>
    public int? Power { get; init; }
    public int? Toughness { get; init; }

    /// <summary>
    /// Zero damage is omitted from the JSON like every other default value.
    /// </summary>
    public int Damage { get; init; }

    // Instance state
    public bool IsTapped { get; init; }
    public bool IsPhasedOut { get; init; }
    public bool IsSummoningSick { get; init; }
    public bool IsAttacking { get; init; }
    public int? AttackedSeat { get; init; }
    public int? BlockingId { get; init; }

    // Aura/Equipment attachment
    public int? AttachedToId { get; init; }
    public int? AttachedToSeat { get; init; }

    // Combat mitigation
    public int RegenerationShields { get; init; }
    public int PreventedDamage { get; init; }

    // Passthrough overlays & flags
    public bool IsToken { get; init; }
    public bool IsCommander { get; init; }
    /// <summary>
    /// Defaults to the shared empty dictionary rather than null, so the property is always non-null
    /// and an empty map is still written.
    /// </summary>
    public IReadOnlyDictionary<string, int> Counters { get; init; } = ReadOnlyDictionary<string, int>.Empty;

    /// <summary>Keyword ability names.</summary>
    public IReadOnlyList<string> Keywords { get; init; } = [];

    public IReadOnlyDictionary<string, int> ExtraKeywordInstances { get; init; } = ReadOnlyDictionary<string, int>.Empty;

    // Rule-Like Effects
    public IReadOnlyList<RuleView> Rules { get; init; } = [];

    // — ability labels —
    public IReadOnlyList<AbilityView> Abilities { get; init; } = [];

    // — choice state —
    public string? Choice { get; init; }

    public int? ChosenSeat { get; init; }
    public ManaColor? ChosenColor { get; init; }
}
