/*
 * Rewrites a proposed GameEvent before it takes effect. ModifyEvent returns the changed event, the
 * proposed event unchanged, or null to cancel it. ReadParameters turns script parameters into the
 * typed value that ModifyEvent, EventCaption and Describe later receive. EventCaption recomputes
 * the same outcome as readable text, and Describe renders rules text from the parameters alone.
 */
using System;
using System.Linq;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// A permanent or effect that alters the event about to happen rather than
/// what happens after it.
/// </summary>
public abstract class EventModifierEffect<TParameters> : Effect<TParameters>
{
    /// <summary>
    /// Sealed, so every subclass reports itself as an event modifier and none can opt out.
    /// </summary>
    public sealed override bool ModifiesEvent => true;
}

/// <summary>
/// Prevents an event, or its damage by up to a number.
/// </summary>
public sealed class PreventEventEffect : EventModifierEffect<ValueExpression?>
{
    public override EffectKind Kind => EffectKind.PreventEvent;

    /// <summary>
    /// Only this class and RedirectEventEffect override this flag in this file.
    /// </summary>
    public override bool PreventsOrRedirects => true;

    /// <summary>
    /// A missing "amount" yields null, which ModifyEvent treats as preventing all of the damage.
    /// </summary>
    protected override ValueExpression? ReadParameters(ScriptParameters parameters)
    {
        string? amount = parameters.OptionalText("amount");
        return amount is null ? null : ValueExpression.Parse(amount);
    }

    public override GameEvent? ModifyEvent(ValueContext context, ValueExpression? amount, GameEvent proposed)
    {
        // Any event other than damage is cancelled outright.
        if (proposed.Kind != GameEventKind.DamageDealt)
            return null;
        // Unpreventable damage passes through untouched, and nothing is recorded.
        if (proposed.IsUnpreventable)
            return proposed;
        int requested = amount?.Evaluate(context) ?? proposed.Amount;
        // The clamp keeps the prevented amount between zero and the damage. With 5 damage, an
        // amount of 7 prevents 5, 2 prevents 2, and -1 prevents 0.
        int prevented = Math.Clamp(requested, 0, proposed.Amount);
        // The prevention is recorded even when it is zero.
        context.Engine.RecordPrevention(proposed, prevented);
        // Full prevention cancels the event. With 5 damage and 2 prevented, the event goes on as 3
        // damage.
        return prevented == proposed.Amount ? null : proposed with { Amount = proposed.Amount - prevented };
    }

    /// <summary>
    /// Repeats ModifyEvent's arithmetic without recording, so the two must stay in step.
    /// </summary>
    public override string EventCaption(ValueContext context, ValueExpression? amount, GameEvent proposed)
    {
        if (proposed.Kind != GameEventKind.DamageDealt)
            return "Prevented";
        int requested = amount?.Evaluate(context) ?? proposed.Amount;
        return $"Prevent {Math.Clamp(requested, 0, proposed.Amount)} damage";
    }

    public override string Describe(ValueExpression? amount, EffectText text)
        => amount is null ? "prevent that" : $"prevent {text.Amount(amount)} of that damage";
}

/// <summary>
/// The event simply does not happen.
/// </summary>
public sealed class SkipEventEffect : EventModifierEffect<SimpleEffect.Nothing>
{
    public override EffectKind Kind => EffectKind.SkipEvent;

    protected override SimpleEffect.Nothing ReadParameters(ScriptParameters parameters) => SimpleEffect.Nothing.Value;

    /// <summary>
    /// Cancels every proposed event, whatever its kind.
    /// </summary>
    public override GameEvent? ModifyEvent(ValueContext context, SimpleEffect.Nothing parameters, GameEvent proposed) => null;

    public override string Describe(SimpleEffect.Nothing parameters, EffectText text) => "skip that";
}

/// <summary>
/// A card changes destination ("into exile instead of dying").
/// </summary>
public sealed class MoveEventEffect : EventModifierEffect<Zone>
{
    public override EffectKind Kind => EffectKind.MoveEvent;

    /// <summary>
    /// Without a "to" word, the card goes to exile.
    /// </summary>
    protected override Zone ReadParameters(ScriptParameters parameters) => parameters.Word("to", Zone.Exile);

    public override GameEvent? ModifyEvent(ValueContext context, Zone to, GameEvent proposed)
    {
        // Events other than zone changes pass through unchanged.
        if (proposed.Kind != GameEventKind.ZoneChanged)
            return proposed;
        // ExiledBy is set to the source only for exile and is cleared for any other destination.
        return proposed with { To = to, ExiledBy = to == Zone.Exile ? context.SourceObjectId : null };
    }

    public override string? EventCaption(ValueContext context, Zone to, GameEvent proposed)
        => proposed.Kind == GameEventKind.ZoneChanged ? Destination(to) + " instead" : null;

    public override string Describe(Zone to, EffectText text) => Destination(to).ToLowerInvariant() + " instead";

    /// <summary>
    /// Library means the top of the library, and other zones fall back to the enum name.
    /// </summary>
    private static string Destination(Zone to) => to switch
    {
        Zone.Exile => "Exile it",
        Zone.Library => "Put it on top of its owner's library",
        Zone.Hand => "Put it into its owner's hand",
        Zone.Graveyard => "Put it into its owner's graveyard",
        _ => $"Put it into {to}"
    };
}

/// <summary>
/// Sets the amount of an event.
/// </summary>
public sealed class SetEventAmountEffect : EventModifierEffect<ValueExpression>
{
    public override EffectKind Kind => EffectKind.SetEventAmount;

    protected override ValueExpression ReadParameters(ScriptParameters parameters)
        => parameters.Value("amount", "amount");

    public override GameEvent? ModifyEvent(ValueContext context, ValueExpression amount, GameEvent proposed)
    {
        // Negative results become zero. An amount of -2 on a damage event gives null, while on any
        // other event it gives Amount 0.
        int value = Math.Max(0, amount.Evaluate(context));
        // An amount of zero is the same as preventing a damage event outright.
        return value == 0 && proposed.Kind == GameEventKind.DamageDealt ? null : proposed with { Amount = value };
    }

    public override string EventCaption(ValueContext context, ValueExpression amount, GameEvent proposed)
    {
        // Uses the same clamp as ModifyEvent, so the caption matches the applied amount.
        int value = Math.Max(0, amount.Evaluate(context));
        return proposed.Kind == GameEventKind.DamageDealt
            ? value == 0 ? "No damage is dealt" : $"Becomes {value} damage"
            : $"Becomes {value}";
    }

    public override string Describe(ValueExpression amount, EffectText text) => "it's " + text.Amount(amount) + " instead";
}

/// <summary>
/// The damage is dealt to someone else instead (Pariah).
/// </summary>
public sealed class RedirectEventEffect : EventModifierEffect<Filters.Reference>
{
    public override EffectKind Kind => EffectKind.RedirectEvent;

    public override bool PreventsOrRedirects => true;

    protected override Filters.Reference ReadParameters(ScriptParameters parameters) => parameters.Reference("to", "target");

    public override GameEvent? ModifyEvent(ValueContext context, Filters.Reference to, GameEvent proposed)
    {
        // Only the first resolved target is used.
        Target redirect = context.Resolve(to).FirstOrDefault();
        // Damage is only dealt to a player or to a creature on the battlefield.
        if (proposed.Kind != GameEventKind.DamageDealt
            || (redirect.Seat is null && redirect.ObjectId is null)
            || (redirect.ObjectId is { } id && !context.Engine.IsOnBattlefield(id)))
            return proposed;
        // Both fields are overwritten, so the old recipient is dropped.
        return proposed with { Seat = redirect.Seat, OtherObjectId = redirect.ObjectId };
    }

    public override string? EventCaption(ValueContext context, Filters.Reference to, GameEvent proposed)
    {
        // Reuses ModifyEvent, which here only resolves targets and queries the engine, so building
        // the caption changes nothing.
        GameEvent? redirected = ModifyEvent(context, to, proposed);
        if (redirected is null)
            return null;
        // Records compare by value, so an event that passed through unchanged gets no caption. A
        // seat is checked before an object.
        if (redirected.Seat.HasValue && redirected != proposed)
            return "Dealt to " + context.State.Player(redirected.Seat.Value).Name + " instead";
        // Uses the last known object so the creature's name can still be shown.
        if (redirected.OtherObjectId is { } id && redirected != proposed
            && context.Engine.ObjectOrLastKnown(id) is { } creature)
            return "Dealt to " + creature.Definition.Name + " instead";
        return null;
    }

    public override string Describe(Filters.Reference to, EffectText text) => "it's dealt to " + text.Who(to) + " instead";
}
