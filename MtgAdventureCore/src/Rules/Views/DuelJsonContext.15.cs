using System.Text.Json;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

[JsonSourceGenerationOptions(
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
