namespace MtgAdventure.Core.Ai;

using System;
using System.Collections.Generic;
using System.Linq;
using MtgAdventure.Core.Rules;

/// <summary>
/// Phases and steps where the player wants the game to stop and ask, instead of passing priority.
/// Stops are a set per side (own turn and opponent's turn) so one can hold at a different set on each.
/// </summary>
public sealed record PriorityStops(IReadOnlySet<Step> OwnTurn,
    IReadOnlySet<Step> OtherTurns, bool HoldsPriority = false)
{
    /// <summary>Steps the game never stops at: untap and cleanup.</summary>
    public static readonly IReadOnlySet<Step> Unstoppable = new HashSet<Step>
    {
        Step.Untap, Step.Cleanup
    };

    /// <summary>
    /// Computed from Unstoppable, so Unstoppable must be declared above it: static fields
    /// initialise in text order, and a null set here would throw during type initialisation.
    /// </summary>
    public static readonly IReadOnlySet<Step> Stoppable =
        Enum.GetValues<Step>().Where(step => !Unstoppable.Contains(step)).ToHashSet();

    /// <summary>The bare phases only: both main phases.</summary>
    public static readonly PriorityStops Few = new(
        new HashSet<Step> { Step.PrecombatMain, Step.PostcombatMain },
        new HashSet<Step>());

    /// <summary>
    /// Stops where play is interactive: blocks, the main on both sides of combat, and the end step
    /// of the other's turn for capping the turn with an instant.
    /// </summary>
    public static readonly PriorityStops Default = new(
        new HashSet<Step> { Step.PrecombatMain, Step.PostcombatMain, Step.DeclareBlockers },
        new HashSet<Step> { Step.DeclareBlockers, Step.End });

    /// <summary>Every stop there is.</summary>
    public static readonly PriorityStops Full = new(Stoppable, Stoppable);

    /// <summary>The presets, from fewest stops to most.</summary>
    public static readonly IReadOnlyList<PriorityStops> Presets = [Few, Default, Full];

    /// <summary>Which preset is selected, or -1 when the stops match none.</summary>
    public int PresetIndex()
    {
        // Presets are checked in order, so if two ever held equal sets the earlier index would
        // win.
        for (var index = 0; index < Presets.Count; index++)
        {
            // Compared as sets, so the order the steps were added in never affects the match;
            // HoldsPriority is not compared.
            if (Presets[index].OwnTurn.SetEquals(OwnTurn)
                && Presets[index].OtherTurns.SetEquals(OtherTurns))
                return index;
        }

        // Custom stops, e.g. Default with Upkeep added on the own turn, fall here.
        return -1;
    }

    /// <summary>
    /// On the own turn only OwnTurn is consulted, so a step in OtherTurns alone never stops the
    /// player's own turn.
    /// </summary>
    public bool StopsAt(Step step, bool isOwnTurn) =>
        (isOwnTurn ? OwnTurn : OtherTurns).Contains(step);

    /// <summary>Packs steps into one bit each, for sending across the wire and saving.</summary>
    public static int ToMask(IEnumerable<Step> steps) =>
        steps.Aggregate(0, (mask, step) => mask | (1 << (int)step));

    /// <summary>
    /// A packed mask back into the steps it selects. Untap and cleanup are dropped even if their
    /// bits are set.
    /// </summary>
    public static IReadOnlySet<Step> FromMask(int mask) =>
        Enum.GetValues<Step>()
            .Where(step => !Unstoppable.Contains(step) && (mask & (1 << (int)step)) != 0)
            .ToHashSet();
}
