using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "Spells you control and nonland cards you own that aren't on the battlefield are W".
/// </summary>
public sealed class OwnCardsAreColorEffect : Effect<ManaColors>
{
    public override EffectKind Kind => EffectKind.OwnCardsAreColor;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    /// <summary>
    /// A missing "colors" parameter is read as "W".
    /// </summary>
    protected override ManaColors ReadParameters(ScriptParameters parameters)
        => ManaColorExtensions.ParseLetters(parameters.Text("colors", "W"));

    /// <summary>
    /// Resolving does nothing. The effect only acts while it is held as a static player rule.
    /// </summary>
    public override void Resolve(EffectContext context, ManaColors parameters) { }

    /// <summary>
    /// The colors' ToString is lowercased to fit the sentence.
    /// </summary>
    public override string Describe(ManaColors parameters, EffectText text)
        => "spells you control and nonland cards you own that aren't on the battlefield are " + parameters.ToString().ToLowerInvariant();
}
