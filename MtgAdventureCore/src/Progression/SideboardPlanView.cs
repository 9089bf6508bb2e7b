using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Progression;

/// <summary>The last planned side swap: the matchup it targets,
/// out/in by card title with counts, and the combo
/// problem if any. View-type only.</summary>
public sealed record SideboardPlanView(
    ManaColor Against,
    IReadOnlyDictionary<string, int> Out,
    IReadOnlyDictionary<string, int> In,
    string? Problem);
