using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Content
{
	[JsonSerializable(typeof(EquipmentData))]
	[JsonSourceGenerationOptions(ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true)]
	[SuppressMessage("ReSharper", "PartialTypeWithSinglePart", Justification = "Source generation requires partial class.")]
	internal sealed partial class EquipmentJsonContext : JsonSerializerContext
	{
	}
}
