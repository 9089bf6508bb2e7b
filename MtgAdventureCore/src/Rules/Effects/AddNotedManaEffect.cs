using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// "Add the mana you spent to cast the last card exiled this way" — one mana of each color the
/// source noted, optionally only to cast that card.
/// </summary>
public sealed class AddNotedManaEffect : Effect<AddNotedManaEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.AddNotedMana;

    protected override Parameters ReadParameters(ScriptParameters parameters)
        => new(AddManaEffect.OnlyForOf(parameters));

    public override void Resolve(EffectContext context, Parameters parameters)
    {
        // If the source is gone from the state, no mana is added. Each noted entry adds exactly
        // one mana, so a color noted twice adds two.
        if (context.State.Objects.TryGetValue(context.SourceObjectId, out GameObject? source))
            foreach (ManaColor color in source.NotedMana)
                context.Engine.AddMana(context.Controller, color, 1, source.Id, AddManaEffect.RestrictionOf(parameters.OnlyFor), false);
    }

    /// <summary>
    /// The "only to cast" wording appears only when OnlyFor is CastObject.
    /// </summary>
    public override string Describe(Parameters parameters, EffectText text) =>
        parameters.OnlyFor == ManaUse.CastObject
            ? "add the noted mana; spend it only to cast the card this last exiled"
            : "add the noted mana";

    public sealed record Parameters(ManaUse OnlyFor);
}
