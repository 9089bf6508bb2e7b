using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// A change to morph costs, or to the cost of face-down creature spells, as a static player rule.
/// </summary>
public sealed class MorphCostChangeEffect(EffectKind kind) : Effect<int>
{
    public override EffectKind Kind => kind;

    public override bool CanBeStatic => true;

    public override bool IsPlayerRule => true;

    /// <summary>
    /// The amount defaults to 1. A negative amount means a reduction.
    /// </summary>
    protected override int ReadParameters(ScriptParameters parameters) => parameters.Number("amount", 1);

    public override void Resolve(EffectContext context, int parameters) { }

    public override string Describe(int amount, EffectText text)
    {
        // For example, -2 reads "{2} less", 3 reads "{3} more" and 0 reads "{0} more".
        string words = amount < 0 ? $"{{{-amount}}} less" : $"{{{amount}}} more";
        // Every kind other than FaceDownCostChange is described as a morph cost change.
        return kind == EffectKind.FaceDownCostChange
            ? $"face-down creature spells you cast cost {words} to cast"
            : $"all morph costs cost {words}";
    }
}
