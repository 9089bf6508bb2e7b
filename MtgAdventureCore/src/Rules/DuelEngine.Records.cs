/*
 * Declares immutable records nested in the duel engine, each bundling values that travel together,
 * such as an ability with its source object and controller.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules;

public sealed partial class DuelEngine
{
    private sealed partial record DrawReplacement;

    /// <summary>
    /// Delayed is nullable, so a source can be recorded without any delayed trigger attached.
    /// </summary>
    private sealed record ScriptedReplacementSource(
        GameObject Source,
        int Controller,
        AbilityDefinition Ability,
        int Instance,
        DelayedTrigger? Delayed);

    internal sealed record ManaActivation(
        AbilityDefinition Ability,
        ManaColor? Color,
        int? Counters,
        string Label);

    private sealed record UntapLimit(
        CardFilter Filter,
        int Amount,
        int SourceId,
        int Controller);
}
