/*
 * Holds one dungeon's state as init-only values set in an object initializer; as a record, it
 * compares by value and changes only through copies made with a with-expression.
 */
using MtgAdventure.Core.Dungeons;
namespace MtgAdventure.Core.World;
public sealed record DungeonView
{
    public int Id { get; init; }
    public string Name { get; init; }
    public DungeonKind Kind { get; init; }
    public ulong LayoutSeed { get; init; }
    public bool IsCleared { get; init; }
    public bool IsHoardExitOpen { get; init; }
    public bool CanLeave { get; init; }
    public int Life { get; init; }
    public string HouseRule { get; init; }
    public int DieLife { get; init; }
    public string DieCard { get; init; }
    public bool CanUseShrine { get; init; }
}
