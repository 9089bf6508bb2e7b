/*
 * A one-shot effect whose only parameter is a player reference, "you" by default. Resolving grants
 * each referenced player the creature-flash rule, and the text limits it to this turn.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class CastCreaturesAsThoughFlashEffect : Effect<Reference>
{
    public override EffectKind Kind => EffectKind.CastCreaturesAsThoughFlash;
    protected override Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("who", "you");

    public override void Resolve(EffectContext context, Reference who)
    {
        foreach (var player in context.Players(who))
            context.Engine.GrantRule(Kind, player);
    }

    /// <summary>
    /// If text.Does returns null, the description becomes an empty string.
    /// </summary>
    public override string Describe(Reference who, EffectText text) => text.Does(who, "may cast creature spells this turn as though they had flash") ?? "";
}
