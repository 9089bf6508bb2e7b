using System.Collections.Generic;
using MtgAdventure.Core.Campaign;

namespace MtgAdventure.Core.World;

/// <summary>
/// A game's whole persisted head: the terminal outcome and what it was lost to, whether the gate is
/// open, the last headline with its serial number, the towns, the wizards, the play time in seconds
/// and the town standings.
/// </summary>
public sealed record CampaignView
{
    public CampaignOutcome Outcome { get; init; }

    /// <summary>
    /// No initializer and no required modifier, so this is null unless the creator sets it, even
    /// though the type is non-nullable.
    /// </summary>
    public string LostTo { get; init; }

    public bool IsGateOpen { get; init; }

    public string Headline { get; init; }

    public int HeadlineSerial { get; init; }

    /// <summary>
    /// Towns, Wizards and Standings also stay null, not empty, when left unset.
    /// </summary>
    public IReadOnlyList<TownStateView> Towns { get; init; }

    public IReadOnlyList<WizardView> Wizards { get; init; }

    public long PlaySeconds { get; init; }

    public IReadOnlyList<StandingView> Standings { get; init; }
}
