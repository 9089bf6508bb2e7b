using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "[What] becomes the creature type of your choice in addition to its other types" — the type
/// chosen for the source read off its <see cref="GameObject.Choice"/>. Or "[What] become [a type]":
/// a type named in the script.
/// </summary>
public sealed class BecomeChosenTypeEffect : ContinuousEffect<BecomeChosenTypeEffect.Change>
{
    public override EffectKind Kind => EffectKind.BecomeChosenType;

    protected override Change ReadChange(ScriptParameters parameters)
        => new(parameters.Flag("in_addition"), parameters.OptionalText("type"));

    /// <summary>
    /// Sets the creature type, or adds it as a subtype in addition to the others; contributes
    /// nothing when no type is named or chosen.
    /// </summary>
    protected override IEnumerable<ContinuousModification> Modifications(
        Change change, ValueContext context, bool isStatic)
    {
        // A type named in the script takes priority over the source's choice. The choice is read
        // from the source or from its last known object.
        string? type = change.Type
                       ?? context.Engine.ObjectOrLastKnown(context.SourceObjectId)?.Choice.CreatureType;
        // With no named or chosen type, nothing is contributed, so no empty type is ever set.
        if (type is null)
            yield break;
        // With "in_addition", the existing subtypes stay and this one is added. Otherwise the
        // creature type is replaced.
        yield return change.InAddition
            ? new ContinuousModification(EffectLayer.Type) { AddSubtypes = [type] }
            : new ContinuousModification(EffectLayer.Type) { SetCreatureType = type };
    }

    public override string Describe(ContinuousParameters<Change> parameters, EffectText text)
    {
        string? type = parameters.Change.Type;
        if (type is not null)
            return $"{text.Who(parameters.What)} become {FilterPhrase.Article(type)}";
        // The text for a chosen type depends on "in_addition", matching the two kinds of
        // modification.
        return !parameters.Change.InAddition
            ? $"{text.Who(parameters.What)} are the chosen type"
            : $"{text.Who(parameters.What)} become the creature type of your choice in addition to their other types";
    }

    public sealed record Change(bool InAddition, string? Type);
}
