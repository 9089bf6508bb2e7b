using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Rules.Views;

/// <summary>
/// AOT-clean serializer metadata for the duel-view payload: <see cref="DuelView"/> and
/// every nested type it (transitively) reaches &#8212; <see cref="ZoneView"/>, 
/// <see
/// cref="CardView"/> , <see cref="ObjectView"/> , <see cref="ModeView"/> , <see cref="TargetSpecView"/> , <see
/// cref="TargetView"/> , <see cref="ManaCost"/> , <see cref="GameAction"/> , and the <see cref="MtgAdventure"/> enums
/// (as <see cref="string"/> via <see cref="JsonStringEnumConverter"/>). Lets the view be serialized without the
/// reflection-based <see cref="System.Text.Json.JsonSerializerOptions.Default"/> resolver, so the core is
/// publishable with ReadyToRun / AOT. Snake-case property names are preserved from the existing
/// <c>System.Text.Json</c> configuration on these records.
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(DuelView))]
[JsonSerializable(typeof(GameAction))]
internal sealed partial class DuelJsonContext : JsonSerializerContext;
