/*
 * Resolving grants each chosen player an engine rule that bars them from casting spells, or only
 * spells matching an optional filter. The effect is marked harmful, and its text limits it to this
 * turn.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class CantCastSpellsEffect : Effect<CantCastSpellsEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.CantCastSpells;
    public override bool IsHarmful => true;
    /// <summary>
    /// "who" falls back to the "target" reference. A missing filter stays null, which means every
    /// spell.
    /// </summary>
    protected override Parameters ReadParameters(ScriptParameters parameters) => new Parameters(parameters.Reference("who", "target"), parameters.OptionalFilter("filter"));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // The players are copied into a list before any rule is granted.
        foreach (var player in context.Players(parameters.Who).ToList())
            context.Engine.GrantRule(Kind, player, parameters.Filter, 0, 0, context);
    }

    /// <summary>
    /// With a null filter the text reads "spells". Otherwise the filter's own description goes
    /// before "spells".
    /// </summary>
    public override string Describe(Parameters parameters, EffectText text) => text.Who(parameters.Who) + " can't cast " + (parameters.Filter is null ? "spells" : parameters.Filter.Describe() + " spells") + " this turn";

    public sealed record Parameters(Reference Who, CardFilter? Filter);
}
