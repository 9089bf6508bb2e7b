namespace MtgAdventure.Core.World;

/// <summary>
/// A live human player in the shared overworld: one per occupant of the
/// instance, addressed by the session key carried on every control transport.
///
/// The two shared systems need different things from it. Combat and physics
/// want the overworld cell — where a dungeon occupant actually <i>stands</i> —
/// and pretend no instancing exists; <see cref="OverworldPosition"/> is that
/// single reading, and dungeon rooms are <i>rendered</i> relative to it.
///
/// Interaction wants the opposite: the dungeon overlay is <i>private</i>, so a
/// foreign occupant is inert there by construction (§16). <see
/// cref="DungeonId"/> partitioning the overlaps answers whether two players
/// can occupy the same <i>coordinates</i>, not whether they may influence one
/// another.
/// </summary>
public sealed class PlayerAvatar
{
    /// <summary>
    /// Numeric identity; Key, not Id, is what inbound control resolves to.
    /// </summary>
    public required int Id { get; init; }

    /// <summary>The transport identity the platform resolves inbound control
    /// to, carried unchanged from earlier control transports.</summary>
    public required string Key { get; init; }

    /// <summary>Optional label. Relabelling resets nothing — the key, not the
    /// name, identifies the occupant.</summary>
    public required string Name { get; set; }

    /// <summary>NPC library key for the body; undressed appearance.</summary>
    public required string Sprite { get; set; }

    /// <summary>
    /// Cell the player stands on; inside a dungeon this is the overlay cell, while
    /// OverworldPosition reads ReturnPosition instead.
    /// </summary>
    public GridPosition Position { get; set; }
    /// <summary>
    /// Requested direction of movement.
    /// </summary>
    public Direction Intent { get; set; }

    /// <summary>
    /// Ticks left before the next step may start; StepTicks records what the step in progress cost.
    /// </summary>
    public int MoveCooldown { get; set; }
    /// <summary>Ticks taken for the step in progress (speed halves cost).</summary>
    public int StepTicks { get; set; }
    /// <summary>Whether the step in progress is paying an unpaid half tick (§5.6).</summary>
    public bool HasHalfTick { get; set; }
    /// <summary>
    /// Any nonzero grace blocks CanBeEncountered, the same as shroud or not being free.
    /// </summary>
    public int GraceTicks { get; set; }
    /// <summary>§5.6: shroud — untargetable, unable to target or initiate — for
    /// the remaining ticks. Movement and encounters in progress are unaffected.</summary>
    public int ShroudTicks { get; set; }
    /// <summary>§5.6: haste — double speed — for the remaining ticks.</summary>
    public int HasteTicks { get; set; }
    /// <summary>
    /// Only AvatarActivity.Free lets this player be encountered.
    /// </summary>
    public AvatarActivity Activity { get; set; }
    /// <summary>
    /// Town the player is in, or null outside one.
    /// </summary>
    public int? TownId { get; set; }
    /// <summary>
    /// The monster this player is in an encounter with, or null when none.
    /// </summary>
    public int? EncounterMonsterId { get; set; }

    // --- character: immutable within a dungeon visit (§7.6) ---

    /// <summary>
    /// The wrapped character record: overworld life, counters, banked equipment
    /// (§6.2) and quest/reward state.
    /// <para/>
    /// Init-only, exactly like <see cref="Key"/>: the character is never
    /// replaced outright.
    /// </summary>
    public required Progression.Character Character { get; init; }

    // --- dungeon state (§10.2): never saved, rebirths in the entry town ---

    /// <summary>The dungeon this player is inside, or null on the overworld. Carried
    /// by the shared board (§16, enforcement k): for a foreign occupant it is the
    /// <i>only</i> datum visible across the overlap — co-location is never a
    /// dungeon's business.</summary>
    public int? DungeonId { get; set; }
    /// <summary>
    /// Dungeon state like DungeonId: never saved, cleared by rebirth in the entry town.
    /// </summary>
    public bool IsOnDungeonExit { get; set; }
    /// <summary>Overworld cell the occupant will re-emerge at, set on entry (§16).
    /// Carried rather than read off the portal in play.</summary>
    public GridPosition ReturnPosition { get; set; }

    /// <summary>Current dungeon life (§7.6: 20 + counters on entry).</summary>
    public int? DungeonLife { get; set; }
    /// <summary>The face rolled for this chain (§7.3 / §7.9).</summary>
    public Dungeons.DieFace DungeonDie { get; set; }

    /// <summary>
    /// The site whose portal has been entered (§7.3). Null while no visit is
    /// clearable.
    /// </summary>
    public int? SiteId { get; set; }

    /// <summary>
    /// The site this occupant entered the dungeon stack from (§7.3).
    /// </summary>
    public int? EnteredSiteId { get; set; }

    /// <summary>The cell to draw and to measure from: the overlay origin inside a
    /// dungeon (§16), the ordinary cell otherwise.</summary>
    public GridPosition OverworldPosition => DungeonId.HasValue ? ReturnPosition : Position;

    /// <summary>Worn looks (§5.4.1): recomputed from the body sprite and the
    /// character's clothing on every read.</summary>
    public string DressedSprite => AvatarSprites.Dressed(Sprite, Character.Clothing);

    /// <summary>A player can be run into only while free, out of grace and
    /// unshrouded (§5.3).</summary>
    public bool CanBeEncountered => Activity == AvatarActivity.Exploring && GraceTicks == 0 && ShroudTicks == 0;
}
