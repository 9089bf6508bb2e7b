namespace MtgAdventure.Core.Content;

/// <summary>
/// A group of sets, read from the eras file.
/// </summary>
public sealed record EraDefinition(IReadOnlyList<SetDefinition> Sets)
{
	public const string FileName = "eras.json";

	/// <summary>
	/// The newest core set of the era, or null.
	/// </summary>
	public SetDefinition? CoreSet => Sets.Where(set => set.Kind is SetKind.Core).MaxBy(set => set.Released);

	/// <summary>
	/// A set whose code equals its block names that block; the earliest released one is taken.
	/// </summary>
	public SetDefinition? FirstBlockSet => Sets.Where(set => set.Code == set.Block).MinBy(set => set.Released);

	/// <summary>
	/// The name of the core set, else the first block set's name with " block",
	/// else the release years.
	/// </summary>
	public string Name => CoreSet?.Name ?? (FirstBlockSet is { } first ? first.Name + " block" : Years);

	/// <summary>
	/// The release years of the era.
	/// </summary>
	public string Years
	{
		get
		{
			var first = Sets.Min(set => set.Released.Year);
			var last = Sets.Max(set => set.Released.Year);
			// Shows the first year and the last year's final two digits, so 1994 and 2003 give
			// "1994–03".
			return first == last ? $"{first}" : $"{first}–{last % 100:00}";
		}
	}

	/// <summary>
	/// Reads the eras and checks that each choosable library set is in exactly one era.
	/// </summary>
	public static IReadOnlyList<EraDefinition> Read(string json, CardLibrary library)
	{
		List<EraDefinitionData> bought;
		try
		{
			bought = System.Text.Json.JsonSerializer.Deserialize(json, EraDefinitionJsonContext.Default.ListEraDefinitionData)
				?? throw new ContentException("empty eras file");
		}
		catch (System.Text.Json.JsonException error)
		{
			throw new ContentException("invalid eras json: " + error.Message);
		}

		var placed = new HashSet<string>(System.StringComparer.Ordinal);
		var eras = new List<EraDefinition>();
		foreach (var raw in bought)
		{
			// Rejecting empty eras keeps the Min and Max in Years from throwing on no sets.
			if (raw.Sets.Count == 0)
			{
				throw new ContentException("an era needs a set");
			}

			var sets = new List<SetDefinition>();
			foreach (var code in raw.Sets)
			{
				var definition = library.Sets.FirstOrDefault(set => set.Code == code)
					?? throw new ContentException($"era {eras.Count + 1}: unknown set '{code}'");
				// Fails on a code repeated inside one era as well as across eras.
				if (!placed.Add(code))
				{
					throw new ContentException($"era {eras.Count + 1}: set '{code}' is already in an era");
				}
				sets.Add(definition);
			}
			eras.Add(new EraDefinition(sets));
		}

		// Only choosable sets must have an era; other library sets may be left out.
		var missing = library.Sets.FirstOrDefault(set => set.IsChoosable && !placed.Contains(set.Code));
		if (missing is not null)
		{
			throw new ContentException($"set '{missing.Code}' is in no era");
		}
		return eras;
	}
}
