using MtgAdventure.Core.Campaign;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

/// <summary>
/// One town's standing, frozen for display.
/// </summary>
public sealed record TownStateView(
    int TownId,
    string Name,
    TownStatus Status,
    ManaColor? Wizard,
    int MinutesLeft);
