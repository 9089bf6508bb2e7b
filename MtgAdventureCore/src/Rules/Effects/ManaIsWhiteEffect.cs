/*
 * Grants the ManaIsWhite rule to each player the "who" reference names, defaulting to "you", so
 * the engine holds the effect after resolution. Describe returns fixed text that ignores both the
 * reference and EffectText, so it reads "you" even when "who" names other players.
 */
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ManaIsWhiteEffect : Effect<Reference>
{
    public override EffectKind Kind => EffectKind.ManaIsWhite;
    protected override Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("who", "you");

    public override void Resolve(EffectContext context, Reference who)
    {
        // Nothing changes until the effect resolves; then each player named by "who" (default
        // "you") gets the rule.
        foreach (var player in context.Players(who))
            context.Engine.GrantRule(Kind, player);
    }

    public override string Describe(Reference who, EffectText text) => "until end of turn, spells and abilities you control that would add colored mana instead add that much white mana. Until end of turn, you may spend white mana as though it were mana of any color";
}
