/*
 * Shared rule value types: step labels and a main-phase test, targets built from a seat or an
 * object id, power and toughness, and an optional set of object choices.
 */
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules;

public static class StepExtensions
{
    /// <summary>
    /// Unlisted steps fall back to their enum name.
    /// </summary>
    public static string Display(this Step step) => step switch
    {
        Step.PrecombatMain     => "Main phase",
        Step.PostcombatMain    => "Second main phase",
        Step.BeginningOfCombat => "Beginning of combat",
        Step.DeclareAttackers  => "Declare attackers",
        Step.DeclareBlockers   => "Declare blockers",
        Step.FirstStrikeDamage => "First strike damage",
        Step.CombatDamage      => "Combat damage",
        Step.EndOfCombat       => "End of combat",
        Step.End               => "End step",
        _                      => step.ToString(),
    };

    /// <summary>
    /// True for the two main phases.
    /// </summary>
    public static bool IsMain(this Step step) =>
        step is Step.PrecombatMain or Step.PostcombatMain;
}

/// <summary>
/// What a spell or ability targets: a player seat or an object id.
/// </summary>
public readonly record struct Target
{
    public int? Seat { get; init; }
    public int? ObjectId { get; init; }

    /// <summary>
    /// Each factory sets one field and leaves the other null, so whichever is non-null marks a
    /// player or an object target.
    /// </summary>
    public static Target Player(int seat) => new() { Seat = seat };
    public static Target Object(int objectId) => new() { ObjectId = objectId };
}

/// <summary>
/// Power and toughness.
/// </summary>
public sealed record CreatureStats(int Power, int Toughness);

public sealed record ObjectChoice(
    string? LandType = null,
    ManaColor? Color = null,
    string? CreatureType = null,
    int? OptionIndex = null,
    int? Seat = null,
    string? ReplacedLandType = null)
{
    public int? SecondValue { get; init; }
    public string? CardName { get; init; }

    /// <summary>
    /// Instance with every field null, meaning no choice; record equality makes any default-built
    /// ObjectChoice equal to it.
    /// </summary>
    public static readonly ObjectChoice None = new();
}
