using System.Text.Json;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Quests;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Serialization;

/// <summary>
/// Source-generated context that registers standalone JSON converters for the
/// core enums (<see cref="ManaColor"/>, <see cref="ManaColors"/>,
/// <see cref="EffectKind"/>) plus their nullable variants. Lives in the core
/// project so every consumer — CLI, Avalonia, tests, future tools — can
/// round-trip these enums via JSON without re-declaring converters.
/// Encoding emits the canonical lowercase name (matching <c>.zone</c> files).
/// Decoding accepts both the canonical name and PascalCase aliases.
/// </summary>
[JsonSerializable(typeof(ManaColor))]
[JsonSerializable(typeof(ManaColors))]
[JsonSerializable(typeof(EffectKind))]
[JsonSerializable(typeof(ActivationLimits))]
[JsonSerializable(typeof(AbilityKind))]
[JsonSerializable(typeof(TargetKind))]
[JsonSerializable(typeof(EffectDuration))]
[JsonSerializable(typeof(TriggerEvent))]
[JsonSerializable(typeof(RuleKind))]
[JsonSerializable(typeof(ManaColor?))]
[JsonSerializable(typeof(EffectKind?))]
[JsonSerializable(typeof(TargetKind?))]
[JsonSerializable(typeof(EffectDuration?))]
[JsonSerializable(typeof(TriggerEvent?))]
[JsonSourceGenerationOptions(Converters = [typeof(LowercaseEnumConverter)])]
public partial class CoreEnumJsonContext : JsonSerializerContext;

/// <summary>Writes enum members as their lowercase snake_case names; reads those and the member names.</summary>
public sealed class LowercaseEnumConverter() : JsonStringEnumConverter(JsonNamingPolicy.SnakeCaseLower);
