/*
 * Holds one era's set codes, as deserialized from the eras JSON array.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Content;

/// <summary>eras.json.</summary>
internal sealed class EraDefinitionData
{
	/// <summary>
	/// A missing "sets" key leaves the list empty, which Read rejects.
	/// </summary>
	[JsonPropertyName("sets")]
	public List<string> Sets { get; set; } = [];
}
