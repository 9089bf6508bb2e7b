using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// A rule for players named by its kind ("cant_cycle", "play_from_library_top"): resolving grants it
/// to each player of "who" (you unless given); as a static ability the engine holds it as a player rule.
/// </summary>
public sealed class PlayerRuleEffect(EffectKind kind) : Effect<Reference>
{
    public override EffectKind Kind => kind;
    public override bool CanBeStatic => true;
    public override bool IsPlayerRule => true;

    protected override Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("who", "you");

    public override void Resolve(EffectContext context, Reference who)
    {
        foreach (var seat in context.Players(who).ToList())
            context.Engine.GrantRule(Kind, seat, context: context);
    }

    public override string Describe(Reference who, EffectText text) => text.Says(who, EffectText.Rule(Verb));
}
