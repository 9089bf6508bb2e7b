using System.Collections.Generic;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

/// <summary>
/// One monster as a wizard tribe: a draw/discard deck that belongs to no duel, and
/// whose <see cref="Colors"/> derive from the cards in it (§3.9 — color is not
/// declared). Fields live or die with the deck instance (D20, §12.1, §14.3).
/// </summary>
public sealed class Monster
{
    /// <summary>
    /// Instance identity; also picks the deck instance through Definition.DeckIdFor, so two
    /// monsters of one definition can hold different decks.
    /// </summary>
    public required int Id { get; init; }
    public required MonsterDefinition Definition { get; init; }
    /// <summary>The deck instance named for this monster by
    /// <see cref="Definition"/>.<see cref="MonsterDefinition.DeckIdFor"/>.
    /// Read wherever the instance — not the JSON key — names the deck.</summary>
    public string DeckId => Definition.DeckIdFor(Id);
    /// <summary>Derived from the tribe's cards (§3.9).</summary>
    public ManaColors Colors => Definition.ColorsOf(DeckId);
    /// <summary>
    /// Stationary roles still carry a position; IsStationary only says whether they move.
    /// </summary>
    public GridPosition Position { get; set; }
    /// <summary>
    /// Ticks left before the next step, as for a player.
    /// </summary>
    public int MoveCooldown { get; set; }
    public int StepTicks { get; set; }
    /// <summary>Whether the step in progress is paying an unpaid half tick (§5.6) —
    /// the same banker the player carries, held per body.</summary>
    public bool HasHalfTick { get; set; }
    /// <summary>§5.6: stunned for the remaining ticks; a stunned body is not free.</summary>
    public int StunTicks { get; set; }
    /// <summary>Remaining retreating steps.</summary>
    public int RetreatSteps { get; set; }
    /// <summary>
    /// While set, IsFree is false and the monster cannot open another encounter.
    /// </summary>
    public bool IsInEncounter { get; set; }
    /// <summary>Number of bodies taking part in this monster's encounter.</summary>
    public int Participants { get; set; }
    /// <summary>
    /// Offset of this body within its encounter group.
    /// </summary>
    public int GroupOffset { get; set; }
    /// <summary>
    /// Whether this body has taken its place in the encounter group.
    /// </summary>
    public bool IsGroupSettled { get; set; }

    // Role surrogates (ARCH-05-R — §5.9, §5.10, §6.5, §7.6).
    public MonsterRole Role { get; init; }
    /// <summary>
    /// Role surrogates are init-only: a monster's role data never changes after creation.
    /// </summary>
    public int? TownId { get; init; }
    /// <summary>The random-wizard warning color (§5.9).</summary>
    public ManaColor? WizardColor { get; init; }
    /// <summary>The dungeon a guard defends (§7.6).</summary>
    public int? GuardedDungeonId { get; init; }
    /// <summary>§17.4 F-05r: the source quest of a campaign boss.</summary>
    public int? QuestId { get; init; }
    /// <summary>The assassin's target dungeon.</summary>
    public int? DungeonId { get; init; }
    /// <summary>
    /// Position among the guards of GuardedDungeonId; zero for roles that are not guards.
    /// </summary>
    public int GuardIndex { get; init; }
    public Regions.Region Region { get; init; }

    /// <summary>A boss whose death ends a duel without ending a game (§5.10) —
    /// every role except a random wizard and a guard.</summary>
    public bool IsBoss => Role is not (MonsterRole.RandomWizard or MonsterRole.DungeonGuard);
    /// <summary>Campaign boss (§17.4 F-05r): the role families that carry the
    /// source-quest identity and may be encounter participants (§9.5).</summary>
    public bool IsCampaignBoss => Role is MonsterRole.Lieutenant or MonsterRole.Council or MonsterRole.Rival or MonsterRole.Assassin;
    /// <summary>Stationary bodies (§6.5): every role except a random wizard and
    /// a guard.</summary>
    public bool IsStationary => Role is not (MonsterRole.RandomWizard or MonsterRole.DungeonGuard);
    /// <summary>A body that can open an encounter this tick (§5.9-step-6, §14.3):
    /// neither in an encounter nor stunned.</summary>
    public bool IsFree => !IsInEncounter && StunTicks == 0;
    /// <summary>
    /// Ids of bodies moving with this monster; defaults to empty, never null at creation.
    /// </summary>
    public IReadOnlyList<int> Companions { get; set; } = [];
}
