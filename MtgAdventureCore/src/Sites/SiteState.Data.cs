/*
 * JSON save shapes for SiteState. From flattens live state into ids, lowercase colour names and
 * x/y pairs. ToState rebuilds it against the current definitions and skips any entry whose
 * definition or colour can no longer be resolved. The rebuilt state is marked seeded, so
 * SiteDirector.Start only re-tracks its sites instead of generating new ones.
 */
using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Sites;

public sealed class SiteData
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    /// <summary>
    /// Holds the SiteDefinition id, which ToState resolves by ordinal lookup.
    /// </summary>
    [JsonPropertyName("definition")]
    public string Definition { get; set; } = string.Empty;

    [JsonPropertyName("x")]
    public int X { get; set; }

    [JsonPropertyName("y")]
    public int Y { get; set; }

    /// <summary>
    /// Lowercase ManaColor name, parsed back case-insensitively.
    /// </summary>
    [JsonPropertyName("color")]
    public string Color { get; set; } = string.Empty;

    [JsonPropertyName("seed")]
    public ulong Seed { get; set; }

    [JsonPropertyName("ticks_left")]
    public int TicksLeft { get; set; }

    /// <summary>
    /// Sorted ordinally by From so identical state serializes identically.
    /// </summary>
    [JsonPropertyName("visited_by")]
    public List<string> VisitedBy { get; set; } = [];
}

public sealed class SiteRespawnData
{
    [JsonPropertyName("definition")]
    public string Definition { get; set; } = string.Empty;

    [JsonPropertyName("ticks_left")]
    public int TicksLeft { get; set; }
}

public sealed class SiteStateData
{
    [JsonPropertyName("next_id")]
    public int NextId { get; set; } = 1;

    [JsonPropertyName("sites")]
    public List<SiteData> Sites { get; set; } = [];

    [JsonPropertyName("respawns")]
    public List<SiteRespawnData> Respawns { get; set; } = [];

    [JsonPropertyName("blessings")]
    public Dictionary<string, int> Blessings { get; set; } = [];

    /// <summary>
    /// Entity ids are not written. SiteDirector.Track assigns new ones after loading.
    /// </summary>
    public static SiteStateData From(SiteState state) =>
        new()
        {
            NextId = state.NextId,
            Sites = state.Sites.Select(site => new SiteData
                {
                    Id = site.Id,
                    Definition = site.Definition.Id,
                    X = site.Position.X,
                    Y = site.Position.Y,
                    Color = site.Color.ToString().ToLowerInvariant(),
                    Seed = site.Seed,
                    TicksLeft = site.TicksLeft,
                    VisitedBy = site.VisitedBy.Order(StringComparer.Ordinal).ToList(),
                })
                .ToList(),
            Respawns = state.Respawns.Select(respawn => new SiteRespawnData
                {
                    Definition = respawn.Definition.Id,
                    TicksLeft = respawn.TicksLeft,
                }).ToList(),
            Blessings = new Dictionary<string, int>(state.Blessings, StringComparer.Ordinal),
        };

    public SiteState ToState(IReadOnlyList<SiteDefinition> definitions)
    {
        var known = definitions.ToDictionary(definition => definition.Id, StringComparer.Ordinal);
        // Seeded so a loaded world never re-runs initial generation, even when the list is empty.
        var state = new SiteState { IsSeeded = true };
        foreach (var data in Sites)
        {
            // Sites with an unknown definition id or an unparseable colour are silently dropped,
            // and negative ticks are clamped to 0.
            if (known.TryGetValue(data.Definition, out var definition) &&
                Enum.TryParse<ManaColor>(data.Color, ignoreCase: true, out var color))
            {
                state.Sites.Add(new Site
                {
                    Id = data.Id,
                    Definition = definition,
                    Position = new GridPosition(data.X, data.Y),
                    Color = color,
                    Seed = data.Seed,
                    TicksLeft = Math.Max(0, data.TicksLeft),
                    VisitedBy = new HashSet<string>(data.VisitedBy, StringComparer.Ordinal),
                });
            }
        }

        foreach (var data in Respawns)
        {
            if (known.TryGetValue(data.Definition, out var definition))
            {
                state.Respawns.Add(new SiteRespawn
                {
                    Definition = definition,
                    TicksLeft = Math.Max(0, data.TicksLeft),
                });
            }
        }

        // Zero or negative blessings are not restored, matching BlessingOf's 0 for none.
        foreach (var (key, life) in Blessings.Where(entry => entry.Value > 0))
        {
            state.Blessings[key] = life;
        }

        // Keeps ids unique after a load. A saved next_id of 3 with a site 7 present gives 8, and
        // no sites gives max(NextId, 1).
        state.NextId = Math.Max(NextId, (state.Sites.Select(site => site.Id).DefaultIfEmpty(0).Max()) + 1);
        return state;
    }
}
