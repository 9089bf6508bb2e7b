namespace MtgAdventure.Core.Rules;

/// <summary>
/// Операція нанесення пошкодження від джерела отримувачу.
/// </summary>
public sealed record DamageOperation(
  int SourceId,
  Target Recipient,
  int Amount,
  bool IsCombat,
  bool IsUnpreventable
) : Operation;
