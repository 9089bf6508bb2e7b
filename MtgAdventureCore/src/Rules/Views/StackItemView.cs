/*
 * Holds an immutable, init-only snapshot of one stack item. Record equality compares every
 * property, but Targets is compared by list reference, not by its elements.
 */
namespace MtgAdventure.Core.Rules.Views;

public sealed record StackItemView
{
    public int Id { get; init; }
    public string CardId { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public int Controller { get; init; }
    public StackItemKind Kind { get; init; }
    public int ManaValue { get; init; }
    public bool IsHarmful { get; init; }
    public string Text { get; init; } = string.Empty;
    public string TargetText { get; init; } = string.Empty;
    public int SourceObjectId { get; init; }
    public string PrintingId { get; init; } = string.Empty;
    /// <summary>
    /// Defaults to an empty array, so an omitted Targets reads as empty rather than null.
    /// </summary>
    public IReadOnlyList<Target> Targets { get; init; } = Array.Empty<Target>();
    /// <summary>
    /// This is the only reference-typed property left null when not set.
    /// </summary>
    public AbilityView? Ability { get; init; }
    public int XValue { get; init; }
}
