/*
 * Immutable record that ties an object id and an ability index on that object to an
 * ActivationBlock value.
 */
namespace MtgAdventure.Core.Rules;

public sealed record BlockedAbility(
    int ObjectId,
    int AbilityIndex,
    ActivationBlock Block);
