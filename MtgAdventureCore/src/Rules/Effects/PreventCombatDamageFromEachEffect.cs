using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

// ---------- PreventCombatDamageFromEach — the combat damage rule --------

/// <summary>
/// prevent_combat_damage_from_each: if a matching source would deal combat damage to you and/or one or
/// more creatures you control, prevent N of that damage. It can be static and is a player rule.
/// </summary>
public sealed class PreventCombatDamageFromEachEffect : Effect<PreventCombatDamageFromEachEffect.Parameters>
{
    /// <inheritdoc />
    public override EffectKind Kind => EffectKind.PreventCombatDamageFromEach;

    /// <inheritdoc />
    public override bool CanBeStatic => true;

    /// <inheritdoc />
    public override bool IsPlayerRule => true;

    /// <inheritdoc />
    protected override Parameters ReadParameters(ScriptParameters parameters) =>
        new(parameters.Value("amount", "1"), parameters.Filter("from", "creature"));

    /// <inheritdoc />
    public override string Describe(Parameters parameters, EffectText text) =>
        "if " + FilterPhrase.Article(parameters.From.Describe()) +
        " would deal combat damage to you and/or one or more creatures you control, prevent "
        + text.Amount(parameters.Amount) + " of that damage";

    /// <param name="Amount">The amount of damage prevented.</param>
    /// <param name="From">The damage sources covered (default: creatures).</param>
    public sealed record Parameters(ValueExpression Amount, CardFilter From);
}
