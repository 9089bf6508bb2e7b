using System.Collections.Generic;
using System.Linq;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// Auras, as well as effects like Elesh Norn's "creatures your opponents control get -2/-2" which
/// don't have their own card object.
/// </summary>
/// <param name="Counter">Only for <see cref="CounterChange"/>.</param>
/// <param name="AppearsAs">
/// Layer <see cref="Layer.Copy"/>/<see cref="Layer.Control"/>/<see cref="Layer.Text"/> (<see cref="CopyCharacteristic"/>/
/// <see cref="ControlChange"/>/<see cref="TextChange"/>) only. If non-<see langword="null"/>, only characteristics exposed by copy cost/name/types/supertypes/subtypes/color/P/T.
/// Text changes always only do the "words replaced" or "numerically replaced" parts.
/// </param>
public sealed record ContinuousParameters<TChange>(Reference What,
                                                   EffectDuration Duration,
                                                   TChange Change,
                                                   string? Counter = null,
                                                   string? AppearsAs = null,
                                                   bool IsPerObject = false)
{
    /// <summary>
    /// Lists the ids of objects that What resolves to and that are on the battlefield or the stack,
    /// in the order context.Objects returns them. Objects in any other zone are dropped, so the
    /// result is empty when none are there. ToList takes a snapshot, so later zone changes don't
    /// alter the returned list.
    /// </summary>
    public IReadOnlyList<int> Permanents(EffectContext context) =>
        context.Objects(What).Where(item => item.Zone is Zone.Battlefield or Zone.Stack).Select(item => item.Id).ToList();
}
