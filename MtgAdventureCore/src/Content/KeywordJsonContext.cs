using System.Text.Json;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Content;

[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSourceGenerationOptions(ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true)]
internal sealed partial class KeywordJsonContext : JsonSerializerContext;
