/*
 * Builds typed effect parameters from script parameters and tests whether an effect would change
 * nothing. Each Read pulls the "what", "who" or "amount" entry and falls back to the supplied
 * reference text, or "1" for amount.
 */
using MtgAdventure.Core.Rules.Filters;
namespace MtgAdventure.Core.Rules.Effects;

public sealed record AffectedParameters(Reference What)
{
    public static AffectedParameters Read(ScriptParameters parameters, string fallback) =>
        new(parameters.Reference("what", fallback));

    /// <summary>
    /// Resolves What through the context, keeps only objects on the battlefield and returns their
    /// ids.
    /// </summary>
    public IReadOnlyList<int> Permanents(EffectContext context) =>
        context.Objects(What).Where(item => item.Zone == Zone.Battlefield).Select(item => item.Id).ToList();

    /// <summary>
    /// With no predicate, any battlefield permanent counts as affected. With one, true only when no
    /// permanent would change; an empty selection is always true.
    /// </summary>
    public bool AffectsNothing(EffectContext context, Func<GameObject, bool>? changes = null) =>
        !Permanents(context).Any(id => changes?.Invoke(context.State.Objects[id]) ?? true);

    public EffectFocus Focus(int amount = 0) => new(amount, What.Filter);
}

public sealed record PlayersParameters(Reference Who)
{
    public static PlayersParameters Read(ScriptParameters parameters, string fallback) =>
        new(parameters.Reference("who", fallback));
}

public sealed record PlayerAmountParameters(
    ValueExpression Amount,
    Reference Who,
    bool PerPlayer = false)
{
    /// <summary>
    /// PerPlayer is never read here, so it stays false.
    /// </summary>
    public static PlayerAmountParameters Read(ScriptParameters parameters, string whoFallback) =>
        new(parameters.Value("amount", "1"), parameters.Reference("who", whoFallback));

    /// <summary>
    /// An amount of 0 or less, or no resolved player, means nothing happens.
    /// </summary>
    public bool AffectsNothing(EffectContext context) =>
        Amount.Evaluate(context) <= 0 || !context.Players(Who).Any();
}
