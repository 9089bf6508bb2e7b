/*
 * Declares a boosted-cast record and a source-generated JSON context for DuelView and GameAction,
 * writing snake_case names and enums as strings and omitting default-valued properties.
 */
using System.Collections.ObjectModel;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

/// <summary>
/// Pairs a card id with its boost action; Color is null when no mana color is given.
/// </summary>
public sealed record BoostedCastView(int CardId, GameAction Boost, ManaColor? Color);

/// <summary>
/// Source-generated JSON metadata for duel views.
/// </summary>
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
    UseStringEnumConverter = true)]
internal sealed partial class DuelJsonContext : JsonSerializerContext;


