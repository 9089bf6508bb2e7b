/*
 * Turns a script's "whose", "types" and "basic" parameters into a record and renders that record
 * as rules text about adding mana a land could produce. ReadParameters maps "opponent"/"you" and
 * "colors"/"all" to booleans and throws a FormatException for any other word. Describe reads the
 * booleans back into wording.
 */
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.Rules.Views;
using System;

namespace MtgAdventure.Core.Rules.Effects;

/// <summary>Add one mana of any color or type that a land you or an opponent controls could produce.</summary>
public sealed class AddManaOfLandEffect : Effect<AddManaOfLandEffect.Parameters>
{
    public sealed record Parameters(bool OfOpponents, bool AnyType, bool BasicOnly = false);

    public override EffectKind Kind => EffectKind.AddManaOfLand;

    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        var whose = parameters.Text("whose", "opponent");
        // The match is exact, so "Opponent" or "opponents" throws instead of falling back to a
        // side.
        var ofOpponents = whose switch
        {
            "opponent" => true,
            "you" => false,
            _ => throw new FormatException($"add_mana_of_land looks at lands of you or an opponent, not '{whose}'"),
        };
        var types = parameters.Text("types", "colors");
        var anyType = types switch
        {
            "colors" => false,
            "all" => true,
            _ => throw new FormatException($"add_mana_of_land takes types=colors or all, not '{types}'"),
        };
        return new Parameters(ofOpponents, anyType, parameters.Flag("basic"));
    }

    public override string Describe(Parameters parameters, EffectText text)
    {
        var land = parameters.BasicOnly ? "basic land" : "land";
        // Example: OfOpponents true, AnyType false, BasicOnly true gives "add one mana of any
        // color that a basic land an opponent controls could produce".
        return $"add one mana of any {(parameters.AnyType ? "type" : "color")} that a {land} {(parameters.OfOpponents ? "an opponent controls" : "you control")} could produce";
    }
}
