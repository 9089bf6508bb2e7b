using System.Collections.Generic;
using MtgAdventure.Core.Campaign;
using MtgAdventure.Core.Dungeons;
using MtgAdventure.Core.Quests;

namespace MtgAdventure.Core.World;

/// <summary>
/// A dungeon entrance on the world map, with its position and cleared state.
/// </summary>
public sealed record DungeonEntranceView(
    int        Id,
    string     Name,
    DungeonKind Kind,
    int        X,
    int        Y,
    bool       IsCleared,
    string     RegionId = "");

/// <summary>
/// The campaign at this moment: outcome, gate, headline, towns, wizards,
/// play time and standings.
/// </summary>
public sealed record CampaignView
{
    public CampaignOutcome          Outcome           { get; init; }
    /// <summary>
    /// Defaults to empty rather than null, so readers can test length without a null check; it
    /// holds no name when nothing has defeated the player.
    /// </summary>
    public string                   LostTo            { get; init; } = string.Empty;
    public bool                     IsGateOpen        { get; init; }
    public string                   Headline          { get; init; } = string.Empty;
    /// <summary>
    /// A separate number accompanies the headline, so an unchanged serial marks the same message as
    /// before.
    /// </summary>
    public int                      HeadlineSerial    { get; init; }
    /// <summary>
    /// The lists default to empty collections, so a view built without them never yields null.
    /// </summary>
    public IReadOnlyList<TownStateView>  Towns           { get; init; } = [];
    public IReadOnlyList<WizardView>     Wizards          { get; init; } = [];
    public long                          PlaySeconds      { get; init; }
    public IReadOnlyList<StandingView>   Standings        { get; init; } = [];
}

/// <summary>
/// The answer to a viewer's world poll. It carries the viewer's in-game state: the current
/// <see cref="Activity"/>, town, gold and status counters. It also carries the slice of the
/// world the viewer can see: actor entities, the terrain cells it has uncovered
/// (<see cref="Reveals"/>), parties, quest markers, dungeons and regions.
/// </summary>
public sealed record WorldView(
    int ViewerId,
    AvatarActivity Activity,
    string TownName,
    int Gold,
    int HasteTicks,
    int ShroudTicks,
    int GraceTicks,
    int Blessing,
    IReadOnlyList<EntityView> Entities,
    IReadOnlyList<GridPosition> Reveals,
    IReadOnlyList<PartyMarkerView> Party,
    CampaignView? Campaign,
    IReadOnlyList<QuestMarkerView> QuestMarkers,
    DungeonView? Dungeon,
    IReadOnlyList<DungeonEntranceView>? Dungeons = null,
    IReadOnlyList<RegionView>? Regions = null,
    IReadOnlyList<string>? KnownRegions = null);
