/*
 * Supplies System.Text.Json serialization metadata for the duel view types through one shared
 * context. Each public property fetches its type info from the context's Options once and caches
 * it in the matching private field. Create_PlayerView builds the PlayerView metadata unless a
 * runtime custom converter already covers that type. Deserialization then gathers the 33
 * constructor and init values into an argument array before building the object.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Dynamic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace MtgAdventure.Core.Rules.Views;

internal sealed partial class DuelJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Stays null until ManaColors is first read; after that it holds the cast result so later
    /// reads skip the Options lookup.
    /// </summary>
    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColors>? _ManaColors;
    /// <summary>
    /// The lookup is typed by Type, so the result is cast to the generic form the caller needs.
    /// </summary>
    public JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColors> ManaColors => _ManaColors ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColors>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Mana.ManaColors));

    /// <summary>
    /// Same lazy caching as _ManaColors, here for CardView, which PlayerView uses for hands,
    /// graveyard, exile and command lists.
    /// </summary>
    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardView>? _CardView;
    public JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardView> CardView => _CardView ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.CardView));

    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.DuelStatsView>? _DuelStatsView;
    /// <summary>
    /// Filled on first read, then reused for every later read.
    /// </summary>
    public JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.DuelStatsView> DuelStatsView => _DuelStatsView ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.DuelStatsView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.DuelStatsView));

    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ManaAmount>? _ManaAmount;
    /// <summary>
    /// The ??= assigns the field only while it is null, so a cached value is never replaced.
    /// </summary>
    public JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ManaAmount> ManaAmount => _ManaAmount ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ManaAmount>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.ManaAmount));

    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.PlayerView>? _PlayerView;
    /// <summary>
    /// Callers reach PlayerView metadata through this cached accessor rather than by calling
    /// Create_PlayerView directly.
    /// </summary>
    public JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.PlayerView> PlayerView => _PlayerView ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.PlayerView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.PlayerView));

    /// <summary>
    /// Returns either the converter-backed metadata or newly built object metadata, in both cases
    /// marked as coming from this context.
    /// </summary>
    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.PlayerView> Create_PlayerView(JsonSerializerOptions options)
    {
        // A converter found for PlayerView takes priority, and then the object description below
        // is skipped entirely.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.PlayerView>(options, out JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.PlayerView> jsonTypeInfo))
        {
            // With ObjectCreator left null, reading always goes through the argument array;
            // args[5] becomes Life and args[32] becomes Stats. The constructor lookup asks for a
            // parameterless instance constructor of any visibility and is used only for its
            // attributes.
            JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.PlayerView> objectInfo = new()
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.PlayerView() { Seat = (int)args[0], Team = (int)args[1], Name = (string)args[2], Avatar = (string?)args[3], DeckColors = (global::MtgAdventure.Core.Rules.Mana.ManaColors)args[4], Life = (int)args[5], StartingLife = (int)args[6], LibraryCount = (int)args[7], HandCount = (int)args[8], RevealedHand = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>?)args[9], AllyHand = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>)args[10], RevealedTopCard = (string?)args[11], PlayableTopCard = (global::MtgAdventure.Core.Rules.Views.CardView?)args[12], ManaPool = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ManaAmount>?)args[13], RestrictedMana = (global::System.Collections.Generic.IReadOnlyList<string>?)args[14], DamageTakenThisTurn = (int)args[15], Poison = (int)args[16], HasLost = (bool)args[17], HasKeptHand = (bool)args[18], IsActive = (bool)args[19], InitiativeRoll = (int)args[20], Initiative = (int)args[21], AnteCardIds = (global::System.Collections.Generic.IReadOnlyList<string>?)args[22], AnteNames = (global::System.Collections.Generic.IReadOnlyList<string>?)args[23], Graveyard = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>?)args[24], Exile = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>?)args[25], Command = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>?)args[26], CommanderName = (string?)args[27], CommanderTax = (int)args[28], CommanderDamage = (global::System.Collections.Generic.IReadOnlyDictionary<int, int>?)args[29], CommanderDamageLimit = (int)args[30], Boons = (global::System.Collections.Generic.IReadOnlyList<string>?)args[31], Stats = (global::MtgAdventure.Core.Rules.Views.DuelStatsView?)args[32] },
                PropertyMetadataInitializer = _ => PlayerViewPropInit(options),
                ConstructorParameterMetadataInitializer = PlayerViewCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.PlayerView).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = PlayerViewSerializeHandler
            };

            // Combines the options with the creator, property, parameter and serialize handlers
            // into a single type info.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Views.PlayerView>(options, objectInfo);
            // Null applies no number handling of its own to PlayerView.
            jsonTypeInfo.NumberHandling = null;
        }

        // Records this context as the resolver that produced the metadata, whichever branch built
        // it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
