/*
 * Immutable value pairing a recipient Target with an integer amount, compared by value.
 */
namespace MtgAdventure.Core.Rules;

public sealed record DamageRedirection(Target Recipient, int Amount);
