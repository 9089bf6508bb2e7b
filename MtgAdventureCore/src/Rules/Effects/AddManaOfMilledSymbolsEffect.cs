using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "For each colored mana symbol in the milled card's mana cost, add one mana of that color."
/// </summary>
public sealed class AddManaOfMilledSymbolsEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.AddManaOfMilledSymbols;

    /// <summary>
    /// There are no parameters. Only the kind and the description are defined here.
    /// </summary>
    public override string Describe(Nothing parameters, EffectText text)
        => "for each colored mana symbol in the milled card's mana cost, add one mana of that color";
}
