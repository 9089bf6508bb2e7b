using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "[What] have [rule]" — a static (or resolving) effect grants the subject a rule.
/// </summary>
public sealed class GrantRuleEffect : ContinuousEffect<RuleGrant>
{
    public override EffectKind Kind => EffectKind.GrantRule;

    protected override RuleGrant ReadChange(ScriptParameters parameters)
    {
        // A constant amount is stored directly. Only a non-constant expression is kept, and it is
        // evaluated each time modifications are built.
        ValueExpression value = parameters.Value("amount", "0");
        RuleGrant grant = new(ScriptWords<RuleKind>.Parse(parameters.Text("rule", string.Empty)), parameters.OptionalFilter("filter"),
            value.Constant ?? 0)
        {
            AmountValue = value.Constant is null ? value : null,
            CounterKind = parameters.OptionalText("counter_kind"),
        };
        // "self" and "target2" both mean the origin is not that object. Any other origin text
        // fails loading with a FormatException.
        grant.IsOriginThatObject = parameters.Text("origin", "self") switch
        {
            "self" or "target2" => false,
            "that_object" => true,
            _ => throw new FormatException($"a rule's origin is self, that_object or target2, not '{parameters.Text("origin", "self")}'"),
        };
        // This runs after the switch, so an unknown origin has already thrown before it is
        // reached.
        grant.IsOriginSecondTarget = parameters.Text("origin", "self") == "target2";
        return grant;
    }

    /// <summary>
    /// Harmful to the creature it targets when the granted rule taps it down, keeps it down or
    /// restricts how it attacks, blocks or leaves.
    /// </summary>
    public override bool IsHarmfulTo(ContinuousParameters<RuleGrant> parameters, TargetSpec target)
        => HarmfulRules.Contains(parameters.Change.Kind);

    /// <summary>
    /// Only these kinds make a grant harmful to its target. Every other rule kind counts as not
    /// harmful.
    /// </summary>
    private static readonly HashSet<RuleKind> HarmfulRules =
    [
        RuleKind.CantBlock,
        RuleKind.CantAttack,
        RuleKind.DoesntUntap,
        RuleKind.CantBeRegenerated,
        RuleKind.MustAttack,
        RuleKind.ExileIfDies,
        RuleKind.CantBlockOrigin,
    ];

    protected override IEnumerable<ContinuousModification> Modifications(
        RuleGrant grant, ValueContext context, bool isStatic)
    {
        // The grant is copied with its origin and amount resolved for this context, so the stored
        // grant itself never changes.
        yield return new ContinuousModification(EffectLayer.Rules)
        {
            AddRules = new[]
            {
                grant with
                {
                    OriginId = grant.IsOriginThatObject ? context.ThatObject
                        : grant.IsOriginSecondTarget ? context.Targets.ElementAtOrDefault(1).ObjectId
                        : context.SourceObjectId,
                    Amount = grant.AmountValue is { } expression
                        ? Math.Max(0, expression.Evaluate(context))
                        : grant.Amount,
                },
            },
        };
    }

    /// <summary>
    /// Statement-style rules put the subject into the rule's own sentence. Other rules go through
    /// text.Says.
    /// </summary>
    public override string Describe(ContinuousParameters<RuleGrant> parameters, EffectText text) =>
        parameters.Change.IsStatement
            ? parameters.Change.Describe(text.Who(parameters.What))
            : text.Says(parameters.What, parameters.Change.Describe());

    /// <summary>
    /// The grant's amount, its filter (or the subject's filter when it has none) and its rule kind.
    /// </summary>
    public override EffectFocus? Focus(ContinuousParameters<RuleGrant> parameters)
        => new(parameters.Change.Amount, parameters.Change.Filter ?? parameters.What.Filter,
            parameters.Change.Kind);
}
