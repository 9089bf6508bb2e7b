/*
 * Grants the Abeyance rule once to each player that the "who" reference resolves to, defaulting to
 * a target rather than the caster. Describe builds the matching end-of-turn rules text from that
 * same reference.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class AbeyanceEffect : Effect<Reference>
{
    public override EffectKind Kind => EffectKind.Abeyance;
    public override bool IsHarmful => true;
    /// <summary>
    /// The default reference is "target", where the casting permissions in this folder default to
    /// "you".
    /// </summary>
    protected override Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("who", "target");

    public override void Resolve(EffectContext context, Reference who)
    {
        // If the reference names no players, no rule is granted and the effect does nothing.
        foreach (var player in context.Players(who))
            context.Engine.GrantRule(Kind, player);
    }

    public override string Describe(Reference who, EffectText text) => "until end of turn, " + text.Who(who) + " can't cast instant or sorcery spells or activate abilities that aren't mana abilities";
}
