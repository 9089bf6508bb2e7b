using MtgAdventure.Core.Content;

namespace MtgAdventure.Core.Rules;

/// <summary>Opt-in extras a run's boons can attach to a seat's setup.</summary>
public sealed record SeatBoons(
    IReadOnlyList<CardDefinition> StartingPermanents,
    int SpellDamageBonus,
    IReadOnlyList<string> Descriptions)
{
    /// <summary>
    /// The shared no-boon value: no starting permanents, a spell damage bonus of zero and no
    /// descriptions. One instance serves every seat, so callers should derive changed boons with a
    /// `with` expression, which leaves this instance untouched. SeatSetup.Boons defaults to null
    /// rather than to this value, so code reading a seat's boons has to handle both null and None.
    /// </summary>
    public static readonly SeatBoons None =
        new([], 0, []);
}

/// <summary>One seat's kickoff inputs: name, chosen decks, and whatever the run's boons add.</summary>
public sealed record SeatSetup(
    string Name,
    int Team,
    IReadOnlyList<CardDefinition> Deck,
    int StartingLife = DuelRules.StartingLife,
    IReadOnlyList<CardDefinition>? Antes = null,
    bool PaysManually = false,
    SeatBoons? Boons = null,
    string Avatar = "",
    int Initiative = 0,
    /// <summary>CR 903: the seat's commander, outside both decks and returning to the
    /// command zone whenever it would change zones (see GameState.MoveCard).</summary>
    CardDefinition? Commander = null,
    /// <summary>Full-history printing ref ("id|set|cn") per card the seat chose, parallel to
    /// Deck (then OutsideGame) — empty where no printing was chosen (built-in catalog).</summary>
    IReadOnlyList<string>? DeckPrintings = null,
    IReadOnlyList<CardDefinition>? OutsideGame = null,
    IReadOnlyList<string>? OutsidePrintings = null,
    /// <summary>The printing ref for Commander, when chosen from collector data.</summary>
    string CommanderPrinting = "",
    // CR 103.5: the opening-hand size for the no-mulligan (reveal-and-put-back) style;
    // the mulligan styles always deal seven.
    int OpeningHandSize = 7);

/// <summary>Everything needed to start a duel (also the rules-testing harness's input).
/// Bot seats are clients of the session layer, same rules as human ones (CONTRACT.md).</summary>
public sealed record DuelSetup(
    ulong Seed,
    IReadOnlyList<SeatSetup> Seats,
    bool HasMulligans = true,
    /// <summary>Cards the effect-holding library flips through for CreateEffectChoice —
    /// the avatar/emblem cards every real duel included in its deck lists. Null falls back
    /// to a small built-in set of emblem cards.</summary>
    IReadOnlyList<CardDefinition>? EffectPool = null,
    /// <summary>CR 810: team members take one shared turn instead of alternating turns.</summary>
    bool TeamsShareTurns = true,
    // Whether the ante play hook can play cards for the other seat.
    bool PlaysForAnte = true);
