namespace MtgAdventure.Core.Rules.Views
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Rules.Views.DuelView))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Rules.Views.GameAction))]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(UseStringEnumConverter = true, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.SnakeCaseLower, DefaultIgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingDefault)]
    internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
    }
}
