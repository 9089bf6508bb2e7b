using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;

namespace MtgAdventure.Core.Rules;

/// <summary>
/// One player-directed rule grant: <c>Seat</c> (or every player, when null) gains
/// <c>Rule</c>, tagged with the turn it applies on.
///
/// <para><see cref="UntilNextTurn"/> keeps the grant live past the turn it was given on.
/// <see cref="Uses"/> is the number of uses a grant allows, and <see cref="Amount"/> is
/// the per-use figure for grants that carry one.</para>
/// </summary>
public sealed record PlayerRuleGrant(
    EffectKind Rule,
    int? Seat,
    int Turn,
    CardFilter? Filter = null,
    int Uses = 0,
    int Amount = 0,
    int Granter = -1,
    int GranterController = -1,
    bool UntilNextTurn = false)
{
    /// <summary>
    /// The seat whose turn this grant covers: its grantee, or — for an every-player
    /// grant (<see cref="Seat"/> null) — the granter's controller, when known.
    /// </summary>
    public int? TurnOwner => Seat ?? (GranterController >= 0 ? GranterController : null);

    /// <summary>
    /// The card named by the rule when it resolved, or null.
    /// </summary>
    public string? NamedCard { get; init; }

    /// <summary>
    /// The protection this grant gives its grantee, or null for a grant of anything else.
    /// </summary>
    public Protection? Protection { get; init; }

    /// <summary>
    /// The condition a player must meet for the rule to bind them, or null when it binds unconditionally.
    /// </summary>
    public Condition? ForPlayer { get; init; }

    /// <summary>
    /// True when this grant applies to <paramref name="seat"/> — an every-player
    /// grant (<see cref="Seat"/> null), or one whose grantee is that seat — regardless of turn.
    /// </summary>
    public bool Covers(int seat) => Seat is null || Seat == seat;

    /// <summary>
    /// True when this grant is in effect on <paramref name="turn"/> — it was
    /// granted then, or <see cref="UntilNextTurn"/> is set.
    /// </summary>
    public bool IsLive(int turn) => Turn == turn || UntilNextTurn;
}
