using System.Text.Json;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Quests;

namespace MtgAdventure.Core.Progression;

/// <summary>
/// JSON DTO for a deck chosen from the starting choice. Persists the result of
/// the player's selection at the moment their first character is created so
/// the stored decklist is immune to later tunings of the option's filters.
/// </summary>
public sealed record DeckData(
    string OptionId,
    string Label,
    string Description,
    IReadOnlyList<IReadOnlyList<string>> Decklist);

/// <summary>
/// JSON DTO for a wire-serializable character summary.
/// Contains owned card names (with multiplicity) rather than v0 numeric IDs.
/// The client resolves names to card bytes via its v1 shared DB.
/// </summary>
public sealed record CharacterView(
    Guid Id,
    string Name,
    IReadOnlyList<string> OwnedCardNames,
    IReadOnlyDictionary<string, int> ManaPool,
    int Level,
    int Xp,
    IReadOnlyDictionary<string, int> CreatureKills,
    int DraftCosts,
    string? ActiveEffect,
    DeckData? SavedDeck,
    QuestLogView QuestLog);

[JsonSerializable(typeof(CharacterView))]
[JsonSerializable(typeof(DeckData))]
[JsonSerializable(typeof(Dictionary<string, int>))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(List<List<string>>))]
[JsonSourceGenerationOptions(
    UseStringEnumConverter = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower)]
internal sealed partial class CharacterJsonContext : JsonSerializerContext;
