using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Content;

/// <summary>
/// Compile-time source-generated serializer metadata for <see cref="MonsterData"/>.
/// </summary>
[JsonSerializable(typeof(MonsterData))]
internal sealed partial class MonsterJsonContext : JsonSerializerContext
{
}
