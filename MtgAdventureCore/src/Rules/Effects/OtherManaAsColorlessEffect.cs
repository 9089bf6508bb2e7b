using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Mana of any color but the one named may be spent only as though it were colorless mana.</summary>
public sealed class OtherManaAsColorlessEffect : Effect<ManaColor>
{
    public override EffectKind Kind => EffectKind.OtherManaAsColorless;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    /// <summary>
    /// The color defaults to W. Only mana of the named color keeps its color for spending.
    /// </summary>
    protected override ManaColor ReadParameters(ScriptParameters parameters) => parameters.Color("color", "W");

    /// <summary>
    /// Resolving changes no state.
    /// </summary>
    public override void Resolve(EffectContext context, ManaColor parameters) { }

    public override string Describe(ManaColor parameters, EffectText text) =>
        $"you may spend mana other than {parameters.ToLetter()} mana only as though it were colorless mana";
}
