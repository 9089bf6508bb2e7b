/*
 * Init-only record holding one encounter deck's index, colors, card counts, problem text and plan
 * colors, compared by value.
 */
namespace MtgAdventure.Core.World;

using MtgAdventure.Core.Rules.Mana;

public sealed record EncounterDeckView
{
    public int Index { get; init; }
    public ManaColors Colors { get; init; }
    public int CardCount { get; init; }
    public int CompleteSize { get; init; }
    public string Problem { get; init; } = string.Empty;
    /// <summary>
    /// When left unset, this defaults to an empty array rather than null.
    /// </summary>
    public IReadOnlyList<ManaColor> PlanColors { get; init; } = Array.Empty<ManaColor>();
}
