namespace MtgAdventure.Core.Rules;

/// <summary>
/// Операція: продовжити виконання ефекту елемента стеку з указаним прогресом.
/// </summary>
public sealed record ContinueEffectOperation(
  int StackItemId,
  int EffectIndex,
  EffectProgress Progress
) : Operation;
