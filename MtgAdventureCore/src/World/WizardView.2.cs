using System.Collections.Generic;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

/// <summary>
/// One wizard's persisted resource in the shape the store mirror reads and the
/// <c>worldJson</c> wire carries (ADR-0006). The field layout is serde-shape-frozen (ADR-0008): member
/// order is the wire. <see cref="LandSeed"/> is the per-wizard land seed the SPA's land painter keys its
/// taster pips on. Kept beside the page's own readers (the parade band and the fold's hot headline, both
/// on <see cref="WorldPage"/>): the browser never sees the wire.
/// </summary>
public sealed record WizardView(
    string Deck,
    string DisplayName,
    ulong LandSeed,
    int Level,
    int HitPoints,
    int HitPointsMax,
    bool Dead,
    bool Active,
    ManaColors IdentityColors,
    IReadOnlyDictionary<ManaColor, int> LandCounts,
    string? DeckTimestamp,
    int SortDay);
