/*
 * Operation with source, ability, name, controller and amount; ThatPlayer and ThatObject may be
 * null.
 */
namespace MtgAdventure.Core.Rules {
    public sealed record ReplacementEffectsOperation  (int SourceObjectId, int AbilityIndex, string DelayedName, int Controller, int? ThatPlayer, int? ThatObject, int Amount) : Operation;
}
