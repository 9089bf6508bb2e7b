/*
 * Builds the card definitions, duels and parsed scripts that the rules tests share.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Tests.Rules;

/// <summary>Cards and duels made for the tests.</summary>
internal static class Duels
{
    /// <summary>
    /// The id is the lower-cased name; by default the card is a colorless 2/2 creature.
    /// </summary>
    public static CardDefinition Card(string name, CardTypes types = CardTypes.Creature, ManaColors colors = ManaColors.None,
        int? power = 2, int? toughness = 2, params string[] subtypes) =>
        new() { Id = name.ToLowerInvariant(), Name = name, Types = types, Colors = colors, Power = power, Toughness = toughness, Subtypes = subtypes };

    /// <summary>Two players on two teams with ten-card libraries.</summary>
    public static DuelEngine TwoPlayers(ulong seed = 7) => new(new DuelSetup(seed,
    [
        new SeatSetup("Ann", 0, [.. Enumerable.Range(0, 10).Select(index => Card("Bear " + index))]),
        new SeatSetup("Bo", 1, [.. Enumerable.Range(0, 10).Select(index => Card("Elk " + index))]),
    ]));

    /// <summary>
    /// Each call parses with a fresh EffectVocabulary.
    /// </summary>
    public static EffectDefinition Script(string clause) => new EffectParser(new EffectVocabulary(new())).ParseSchool(clause);

    /// <summary>
    /// Each call parses with a fresh AbilityVocabulary.
    /// </summary>
    public static AbilityDefinition Ability(string script) => new AbilityParser(new AbilityVocabulary()).ParseSchool(script);

    /// <summary>A card whose one ability the script gives.</summary>
    public static CardDefinition Scripted(string name, string script, CardTypes types = CardTypes.Enchantment) =>
        new() { Id = name.ToLowerInvariant(), Name = name, Types = types, Abilities = [Ability(script)] };
}
