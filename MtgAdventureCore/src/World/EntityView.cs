/*
 * Carries one map entity's display and combat data as init-only record values: a grid position in
 * X and Y, its role, its mana colors, danger and life.
 */
using MtgAdventure.Core.Rules.Mana;
namespace MtgAdventure.Core.World;
public sealed record EntityView
{
    public int Id { get; init; }
    public EntityKind Kind { get; init; }
    public string Name { get; init; }
    public string Sprite { get; init; }
    public int X { get; init; }
    public int Y { get; init; }
    public int StepTicks { get; init; }
    public bool IsBusy { get; init; }
    public bool IsBoss { get; init; }
    /// <summary>
    /// If not set, Scale defaults to 0.0, not 1.0.
    /// </summary>
    public double Scale { get; init; }
    public MonsterRole Role { get; init; }
    public ManaColors Colors { get; init; }
    public int Danger { get; init; }
    public int Life { get; init; }
}
