namespace MtgAdventure.Core.Rules;

/// <summary>
/// Операція: завершити резолюцію елемента стеку з відповідями на входження.
/// </summary>
public sealed record FinishResolutionOperation(
  int StackItemId,
  IReadOnlyList<int> EntryAnswers
) : Operation;
