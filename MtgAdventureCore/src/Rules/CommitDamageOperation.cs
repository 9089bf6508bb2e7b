namespace MtgAdventure.Core.Rules;

/// <summary>
/// Операція завершення пошкодження: подія пошкодження, відбивачі та ідентифікатор результату.
/// </summary>
public sealed record CommitDamageOperation(
  GameEvent Damage,
  IReadOnlyList<int> Reflectors,
  int ResultId
) : Operation;
