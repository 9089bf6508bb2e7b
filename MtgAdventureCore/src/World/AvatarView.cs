using System.Collections.Generic;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

/// <summary>
/// The hot wake the hero streams to the landed page when it returns from a sub-floor or a resolved
/// encounter: the town the island's standing already holds (marks set since the encounter, the resolved
/// encounter's town effects among them), the path the hero trod, the mana the landing roll produced, the
/// current numbers and wizard, and a <b>day headline</b> the log cannot miss. This does not redefine the
/// world resource; it wraps <see cref="TownStateView"/> as the live, per wizard framing of it.
///
/// It is the server's answer to "the live state drifted from the persisted standing" (ADR-0006): it rebuilds
/// from the standing, so a render that raced a save cannot show a stale page.
/// </summary>
/// <remarks>
/// Not a wire contract behind ADR-0008: it reaches the browser over a websocket and is read by the page's
/// own JavaScript (<c>PayLandFromJson</c>, the <c>pageFromView</c>), which speaks snake-cased keys. The
/// cross-language Pact, shipped within a major, carries the worldHash wire (<c>world::render_hash</c> ->
/// <c>world/landed/avatar_view.json</c>), not this frame.
/// </remarks>
public sealed record AvatarView : WorldView
{
    /// <summary>
    /// The level the raid goal reads against, the same <c>VerboseToolProvider.LevelMax</c> the raid sums to:
    /// for an island <b>under</b> that level the landed page frames HP and magnitude as
    /// "<b>N</b> / <see cref="RaidLevelMax"/>", the level plainly the denominator and a progress bar shunted
    /// in under it (the page draws both; this value feeds it), for a past island the bare numbers still
    /// stand. Sent composed (a shunted page would recompute).
    /// </summary>
    [JsonPropertyName("raid_level_max")]
    public int RaidLevelMax { get; init; }

    /// <summary>
    /// The per-victory numbers the encounter just earned, prewritten on the landed page (HP +2, level +1);
    /// empty on a wake from a visit or a descent rather than a resolved encounter, the default a test
    /// cross-checks against the rule, where the badge would otherwise claim gains the resolver never made.
    /// A prewrite only: the page's raid-sync frame settles both for real.
    /// </summary>
    [JsonPropertyName("victory_gains")]
    public IReadOnlyList<Gain> VictoryGains { get; init; } = [];
}
