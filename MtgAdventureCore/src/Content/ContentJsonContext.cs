namespace MtgAdventure.Core.Content
{
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(ReadCommentHandling = global::System.Text.Json.JsonCommentHandling.Skip, AllowTrailingCommas = true)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Content.CardData))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Content.SetData))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Content.DeckData))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Content.TokenArtData))]
    internal sealed partial class ContentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
