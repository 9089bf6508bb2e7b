using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Use mana as a different type: the controller may spend mana of one color as though it were mana of another.</summary>
public sealed class ManaSubstituteEffect : Effect<ManaSubstituteEffect.Parameters>
{
    public sealed record Parameters(ManaColor Pay, ManaColor With);

    public override EffectKind Kind => EffectKind.ManaSubstitute;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        // With no parameters, W mana may be spent as R mana. With is the mana spent, and Pay is
        // the cost it pays.
        var pay = parameters.Color("pay", "R");
        var with = parameters.Color("with", "W");
        return new Parameters(pay, with);
    }

    public override string Describe(Parameters parameters, EffectText text) =>
        $"you may spend {parameters.With.ToLetter()} mana as {parameters.Pay.ToLetter()} mana";
}
