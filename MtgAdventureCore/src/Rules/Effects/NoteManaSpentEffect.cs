using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// The source, while on the battlefield, notes the type and amount of mana spent on the resolving
/// item.
/// </summary>
public sealed class NoteManaSpentEffect : SimpleEffect
{
    public override EffectKind Kind => EffectKind.NoteManaSpent;

    public override void Resolve(EffectContext context, Nothing parameters)
    {
        // If the source is gone or off the battlefield, it keeps whatever it noted before.
        if (!context.State.Objects.TryGetValue(context.SourceObjectId, out GameObject? source)
            || source.Zone != Zone.Battlefield)
            return;
        // ToList copies, so later changes to the item's spent mana leave the note alone. Each new
        // note replaces the previous one.
        source.NotedMana = context.Item.ManaSpent.ToList();
    }

    public override string Describe(Nothing parameters, EffectText text)
        => "note the type and amount of mana spent";
}
