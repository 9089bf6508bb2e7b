namespace MtgAdventure.Core.Rules;

/// <summary>
/// Операція заміни події: застосовані та впорядковані заміни, запропонована операція,
/// відбивачі та переадресації пошкодження.
/// </summary>
public sealed record ReplaceOperation(
  GameEvent Event,
  IReadOnlyList<ReplacementKey> Applied,
  IReadOnlyList<ReplacementKey> Order,
  Operation Proposal,
  IReadOnlyList<int> Reflectors,
  IReadOnlyList<DamageRedirection> Redirections
) : Operation;
