using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>"Add {G}{G}": <c>color</c> is a mana letter (C unless given), <c>amount</c> how many, and
/// <c>only_for</c> what the mana may be spent on.</summary>
public sealed class AddManaEffect : Effect<AddManaEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.AddMana;

    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Color("color", "C"), parameters.Value("amount", "1"), OnlyForOf(parameters));

    /// <summary>What mana added by this script may be spent on; anything unless <c>only_for</c> says.</summary>
    public static ManaUse OnlyForOf(ScriptParameters parameters) => parameters.Word("only_for", ManaUse.Any);

    /// <summary>The restriction on mana that may be spent only for <paramref name="onlyFor"/>.</summary>
    public static ManaRestriction RestrictionOf(ManaUse onlyFor) => new(onlyFor, IsRestricted: onlyFor != ManaUse.Any);

    public override void Resolve(EffectContext context, Parameters parameters) =>
        context.Engine.AddMana(context.Controller, parameters.Color, parameters.Amount.Evaluate(context),
            context.SourceObjectId, RestrictionOf(parameters.OnlyFor), false);

    public override string Describe(Parameters parameters, EffectText text)
    {
        var symbol = ManaCost.ColorSymbol(parameters.Color.ToLetter());
        var mana = parameters.Amount.Constant is { } count and > 0 and < 10
            ? string.Concat(Enumerable.Repeat(symbol, count))
            : text.Amount(parameters.Amount) + " " + symbol;
        return parameters.OnlyFor == ManaUse.Any
            ? "add " + mana
            : $"add {mana}; spend this mana only for {EffectText.Words(ScriptWords<ManaUse>.Word(parameters.OnlyFor))}";
    }

    public sealed record Parameters(ManaColor Color, ValueExpression Amount, ManaUse OnlyFor);
}
