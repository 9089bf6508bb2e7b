using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>What a script verb does; <see cref="EffectRegistry"/> finds one by its <see cref="Verb"/>.</summary>
public abstract class Effect
{
    public abstract EffectKind Kind { get; }

    /// <summary>The script word: the snake_case of <see cref="Kind"/>.</summary>
    public virtual string Verb => ScriptWords<EffectKind>.Word(Kind);

    public virtual bool IsHarmful => false;
    public virtual bool CanBeStatic => false;
    public virtual bool IsPlayerRule => false;
    public virtual bool ModifiesEvent => false;
    public virtual bool PreventsOrRedirects => false;

    /// <summary>Reads a script's parameters; a bad script throws <see cref="FormatException"/>.</summary>
    public abstract EffectDefinition Read(ScriptParameters parameters);
}

/// <summary>An effect whose script parameters read into a <typeparamref name="T"/>.</summary>
public abstract class Effect<T> : Effect
{
    protected abstract T ReadParameters(ScriptParameters parameters);

    public sealed override EffectDefinition Read(ScriptParameters parameters) =>
        new EffectDefinition<T>(this, ReadParameters(parameters));

    /// <summary>Changes the duel; effects that only describe a rule change nothing here.</summary>
    public virtual void Resolve(EffectContext context, T parameters) { }

    /// <summary>Picks up after a question asked through <see cref="EffectContext.Ask"/> is answered.</summary>
    public virtual void Continue(EffectContext context, T parameters, EffectProgress progress) { }

    public abstract string Describe(T parameters, EffectText text);

    public virtual bool DoesNothing(EffectContext context, T parameters) => false;

    public virtual EffectFocus? Focus(T parameters) => null;

    public virtual bool IsHarmfulTo(T parameters, TargetSpec target) => IsHarmful;

    public virtual IEnumerable<ContinuousModification> StaticModifications(T parameters, ValueContext context) => [];

    /// <summary>The objects a static ability with this effect changes: the permanent its source is attached to.</summary>
    public virtual IEnumerable<GameObject> Affected(T parameters, ValueContext context) =>
        context.Objects(new Reference(ReferenceKind.Attached));

    /// <summary>The event as this effect changes it, or null when the event does not happen.</summary>
    public virtual GameEvent? ModifyEvent(ValueContext context, T parameters, GameEvent proposed) => proposed;

    public virtual string? EventCaption(ValueContext context, T parameters, GameEvent proposed) => null;
}

/// <summary>An effect with no parameters.</summary>
public abstract class SimpleEffect : Effect<SimpleEffect.Nothing>
{
    protected sealed override Nothing ReadParameters(ScriptParameters parameters) => Nothing.Value;

    /// <summary>The parameters of an effect that has none.</summary>
    public sealed class Nothing
    {
        public static readonly Nothing Value = new();

        private Nothing() { }
    }
}

/// <summary>
/// A change to permanents that lasts (CR 611): resolving adds it to the duel's continuous effects,
/// and as a static ability its modifications apply while the source does.
/// </summary>
public abstract class ContinuousEffect<TChange> : Effect<ContinuousParameters<TChange>>
{
    public override bool CanBeStatic => true;

    protected abstract TChange ReadChange(ScriptParameters parameters);

    protected abstract IEnumerable<ContinuousModification> Modifications(TChange change, ValueContext context, bool isStatic);

    protected sealed override ContinuousParameters<TChange> ReadParameters(ScriptParameters parameters) => new(
        parameters.Reference("what", "target"),
        parameters.Word("duration", EffectDuration.UntilEndOfTurn),
        ReadChange(parameters),
        parameters.OptionalText("counter"),
        parameters.OptionalText("appears_as"),
        parameters.Flag("per_object"));

    public override void Resolve(EffectContext context, ContinuousParameters<TChange> parameters) =>
        context.Engine.AddContinuousEffect(context.SourceObjectId, parameters.Permanents(context),
            [.. Modifications(parameters.Change, context, false)], parameters.Duration);

    public override IEnumerable<ContinuousModification> StaticModifications(ContinuousParameters<TChange> parameters,
        ValueContext context) => Modifications(parameters.Change, context, true);

    public override IEnumerable<GameObject> Affected(ContinuousParameters<TChange> parameters, ValueContext context) =>
        context.Objects(parameters.What);

    public override EffectFocus? Focus(ContinuousParameters<TChange> parameters) => new(0, parameters.What.Filter);
}

/// <summary>An effect with the parameters its script gave it.</summary>
public abstract class EffectDefinition
{
    public abstract Effect Effect { get; }

    public EffectKind Kind => Effect.Kind;

    /// <summary>How much and on what the effect acts, as far as the script says; never null.</summary>
    public abstract EffectFocus Focus { get; }

    public abstract void Resolve(EffectContext context);
    public abstract void Continue(EffectContext context, EffectProgress progress);
    public abstract string Describe(EffectText text);
    public abstract bool DoesNothing(EffectContext context);
    public abstract bool IsHarmfulTo(TargetSpec target);
    public abstract IEnumerable<ContinuousModification> StaticModifications(ValueContext context);
    public abstract IEnumerable<GameObject> Affected(ValueContext context);
    public abstract GameEvent? ModifyEvent(ValueContext context, GameEvent proposed);
    public abstract string? EventCaption(ValueContext context, GameEvent proposed);
}

public sealed class EffectDefinition<T>(Effect<T> effect, T parameters) : EffectDefinition
{
    public override Effect Effect => effect;
    public T Parameters => parameters;
    public override EffectFocus Focus => effect.Focus(parameters) ?? EffectFocus.None;

    public override void Resolve(EffectContext context) => effect.Resolve(context, parameters);
    public override void Continue(EffectContext context, EffectProgress progress) => effect.Continue(context, parameters, progress);
    public override string Describe(EffectText text) => effect.Describe(parameters, text);
    public override bool DoesNothing(EffectContext context) => effect.DoesNothing(context, parameters);
    public override bool IsHarmfulTo(TargetSpec target) => effect.IsHarmfulTo(parameters, target);
    public override IEnumerable<ContinuousModification> StaticModifications(ValueContext context) =>
        effect.StaticModifications(parameters, context);
    public override IEnumerable<GameObject> Affected(ValueContext context) => effect.Affected(parameters, context);
    public override GameEvent? ModifyEvent(ValueContext context, GameEvent proposed) =>
        effect.ModifyEvent(context, parameters, proposed);
    public override string? EventCaption(ValueContext context, GameEvent proposed) =>
        effect.EventCaption(context, parameters, proposed);
}

/// <summary>How much an effect does, what it picks from and which rule it gives, for analysis.</summary>
public sealed record EffectFocus(int? Amount, CardFilter? Filter, RuleKind? Rule = null)
{
    public static readonly EffectFocus None = new(null, null);
}
