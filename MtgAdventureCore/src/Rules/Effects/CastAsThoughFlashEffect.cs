/*
 * Reads script parameters into a static player rule that lets you, or any player, cast spells
 * matching a filter as though they had flash. The cast can optionally skip the mana cost. The
 * parameters are turned into card text such as "you may cast … spells as though they had flash".
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Cast a kind of spell as though it had flash.</summary>
public sealed class CastAsThoughFlashEffect : Effect<CastAsThoughFlashEffect.Parameters>
{
    public override EffectKind Kind => EffectKind.CastAsThoughFlash;
    public override bool CanBeStatic => true;
    public override bool IsPlayerRule => true;

    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        string who = parameters.Text("who", "you");
        // "who" defaults to "you". Only "you" and "any" are accepted, and any other word throws a
        // FormatException that quotes it.
        bool anyPlayer = who switch
        {
            "you" => false,
            "any" => true,
            _ => throw new FormatException($"cast_as_though_flash is for you or any player, not '{who}'"),
        };
        // The filter defaults to "card", and IsFree comes from the "free" flag.
        return new Parameters(
            parameters.Filter("filter", "card"),
            anyPlayer,
            parameters.Flag("free"));
    }

    public override string Describe(Parameters parameters, EffectText text)
    {
        string whom    = parameters.AnyPlayer ? "any player may" : "you may";
        // The payment clause sits between "spells" and "as though" only when the spell is free,
        // giving "… spells without paying their mana cost and as though they had flash".
        string payment = parameters.IsFree ? " without paying their mana cost and" : string.Empty;
        return $"{whom} cast {parameters.Filter.DescribePlural()} spells{payment} as though they had flash";
    }

    public sealed record Parameters(
        CardFilter Filter,
        bool AnyPlayer,
        bool IsFree);
}
