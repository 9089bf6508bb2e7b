/*
 * Effects whose random color and creature-type choices are made by engine calls. The color effect
 * runs once for each object matching What, which defaults to "self". The creature-type effect
 * draws one player at random from Who, which defaults to "each_opponent", and passes that player
 * and the source object to the engine.
 */
using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Views;
using static MtgAdventure.Core.Rules.Filters.Reference;

namespace MtgAdventure.Core.Rules.Effects;

public sealed class ChooseRandomColorEffect : Effect<AffectedParameters>
{
    public override EffectKind Kind => EffectKind.ChooseRandomColor;

    protected override AffectedParameters ReadParameters(ScriptParameters parameters) =>
        AffectedParameters.Read(parameters, "self");

    public override void Resolve(EffectContext context, AffectedParameters parameters)
    {
        foreach (var item in context.Objects(parameters.What))
            // Each matching object gets its own random color.
            context.Engine.ChooseRandomColor(item);
    }

    public override string Describe(AffectedParameters parameters, EffectText text) =>
        text.Does(parameters.What, "choose") + " a random color";
}

public sealed class ChooseRandomCreatureTypeEffect : Effect<PlayersParameters>
{
    public override EffectKind Kind => EffectKind.ChooseRandomCreatureType;

    protected override PlayersParameters ReadParameters(ScriptParameters parameters) =>
        PlayersParameters.Read(parameters, "each_opponent");

    public override void Resolve(EffectContext context, PlayersParameters parameters)
    {
        var referenced = context.Players(parameters.Who).ToList();
        // Nothing happens if no player matches, if the source object is missing from the state, or
        // if it is not on the battlefield.
        if (referenced.Count > 0 && context.State.Objects.TryGetValue(
            context.SourceObjectId, out var source) && source.Zone == Zone.Battlefield)
            context.Engine.ChooseRandomCreatureType(
                source, referenced[context.State.Random.NextInt(referenced.Count)]);
    }

    public override string Describe(PlayersParameters parameters, EffectText text) =>
        "choose a random creature type from " + text.Who(parameters.Who) + "'s library";
}
