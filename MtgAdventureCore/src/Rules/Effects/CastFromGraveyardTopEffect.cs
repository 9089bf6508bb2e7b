/*
 * A one-shot effect that grants each referenced player, "you" by default, a rule to cast instants
 * and sorceries from the top of their graveyard. Its text adds the end-of-turn limit and the
 * exile-instead clause around the phrase from text.Does.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class CastFromGraveyardTopEffect : Effect<Reference>
{
    public override EffectKind Kind => EffectKind.CastFromGraveyardTop;
    protected override Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("who", "you");

    public override void Resolve(EffectContext context, Reference who)
    {
        foreach (var player in context.Players(who))
            context.Engine.GrantRule(Kind, player);
    }

    public override string Describe(Reference who, EffectText text) => "until end of turn, " + text.Does(who, "may cast instant and sorcery spells from the top of their graveyard") + "; if a spell cast this way would be put into a graveyard, exile it instead";
}
