using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Ai;

/// <summary>A legal action together with the card and ability it uses.</summary>
internal sealed record Play(GameAction Action, CardView Source, AbilityView Ability);

/// <summary>An action the AI means to take, with the targets, X and mode it has in mind for the prompts that follow.</summary>
internal sealed record PlannedPlay(GameAction Action, Target? Target = null, IReadOnlyList<Target>? LaterTargets = null,
    int? X = null, int? Mode = null)
{
    /// <summary>Whether the card has the types and colors the ability's filter asks for.</summary>
    public static bool FitsFilter(AbilityView ability, CardView card) =>
        (ability.FilterTypes == CardTypes.None || (card.Types & ability.FilterTypes) != 0)
        && (ability.FilterColors == ManaColors.None || (card.Colors & ability.FilterColors) != 0);
}

/// <summary>What the board says, from the viewer's seat.</summary>
internal static class BoardFacts
{
    /// <summary>A card on the battlefield or in the viewer's hand.</summary>
    public static CardView? FindCard(DuelView view, int id) =>
        view.Battlefield.FirstOrDefault(card => card.Id == id) ?? view.Hand.FirstOrDefault(card => card.Id == id);

    /// <summary>The seat is the viewer's own or a teammate's.</summary>
    public static bool IsAlly(DuelView view, int seat) => view.Players[seat].Team == view.Players[view.ViewerSeat].Team;

    /// <summary>What a card is worth on the battlefield: its body, its abilities and its cost.</summary>
    public static double Value(CardView card) =>
        (card.IsCreature ? (card.Power ?? 0) * 1.5 + (card.Toughness ?? 0) + card.Keywords.Count : 0)
        + card.Abilities.Count + card.ManaValue + (card.IsLand ? 1 : 0);

    /// <summary>The creatures on the battlefield, only the untapped ones when asked.</summary>
    public static IReadOnlyList<CardView> Creatures(DuelView view, bool untappedOnly) =>
        [.. view.Battlefield.Where(card => card.IsCreature && (!untappedOnly || !card.IsTapped))];

    public static PlayerView Me(DuelView view) => view.Players[view.ViewerSeat];

    public static int LandCount(DuelView view, int seat) => view.Battlefield.Count(card => card.IsLand && card.Controller == seat);

    /// <summary>The seat's untapped lands and the mana in its pool.</summary>
    public static int AvailableMana(DuelView view, int seat) =>
        view.Battlefield.Count(card => card.IsLand && !card.IsTapped && card.Controller == seat)
        + view.Players[seat].ManaPool.Sum(mana => mana.Count);

    /// <summary>Whether paying <paramref name="cost"/> still leaves the mana for the cheapest spell in hand.</summary>
    public static bool LeavesManaForHand(DuelView view, int cost)
    {
        var spells = view.Hand.Where(card => !card.IsLand).ToList();
        return spells.Count == 0 || AvailableMana(view, view.ViewerSeat) - cost >= spells.Min(card => card.ManaValue);
    }

    /// <summary>The opponent with the least life.</summary>
    public static PlayerView WeakestOpponent(DuelView view) =>
        view.Players.Where(player => !IsAlly(view, player.Seat) && !player.HasLost).MinBy(player => player.Life)
        ?? view.Players.First(player => !IsAlly(view, player.Seat));

    /// <summary>Whether something blocks the attacker.</summary>
    public static bool IsBlocked(DuelView view, int id) => view.Battlefield.Any(card => card.BlockingId == id);
}

/// <summary>Ability indexes the engine gives the damage shields it offers (past the card's own abilities).</summary>
internal static class Shields
{
    public const int FirstIndex = DuelEngine.AbilitySlots;
    public const int LastIndex = DuelEngine.AbilitySlots * 2 - 1;
}

internal static class Danger
{
    /// <summary>
    /// Whether the permanent is about to die: a harmful spell or ability on the stack aims at it, or
    /// combat damage coming its way reaches its toughness. A regenerable permanent only counts what
    /// it can regenerate from (not a harmful stack item that doesn't destroy).
    /// </summary>
    public static bool IsDoomed(DuelView view, CardView card, bool regenerable = false)
    {
        if (view.Stack.Any(item => item.IsHarmful && item.Controller != card.Controller && item.Targets.Any(target => target.ObjectId == card.Id)
                && (!regenerable || item.Ability is not { Effect: not (EffectKind.Destroy or EffectKind.DealDamage) })))
            return true;
        if (!card.IsCreature || card.Toughness is not { } toughness)
            return false;
        var incoming = card.IsAttacking
            ? view.Battlefield.Where(blocker => blocker.BlockingId == card.Id).Sum(blocker => blocker.Power ?? 0)
            : card.BlockingId is { } attacker ? BoardFacts.FindCard(view, attacker)?.Power ?? 0 : 0;
        return incoming > 0 && incoming + card.Damage >= toughness;
    }
}

internal static class PlayPurpose
{
    /// <summary>Whether the viewer has a permanent of the sacrifice's types worth less than the source.</summary>
    public static bool HasSpareSacrifice(DuelView view, CardView source, AbilityView ability) =>
        view.Battlefield.Any(card => card.Controller == view.ViewerSeat && card.Id != source.Id
            && (card.Types & ability.SacrificeTypes) != 0 && BoardFacts.Value(card) < BoardFacts.Value(source));

    /// <summary>
    /// How much turning the land into <paramref name="landType"/> hurts its controller: the lands of
    /// its type they control; nothing when it already is that type.
    /// </summary>
    public static int LandDenial(DuelView view, CardView land, string? landType) =>
        landType is not null && land.Subtypes.Contains(landType, StringComparer.OrdinalIgnoreCase) || land.Subtypes.Count == 0
            ? 0
            : view.Battlefield.Count(card => card.IsLand && card.Controller == land.Controller
                && card.Subtypes.Intersect(land.Subtypes, StringComparer.OrdinalIgnoreCase).Any());
}
