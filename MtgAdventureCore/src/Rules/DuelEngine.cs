/*
 * Holds the duel engine's shared constants, per-definition caches and ability, effect and filter
 * definitions that are parsed once from script text when the type is first used. Most fields are
 * static, so every engine instance and thread shares them; the caches therefore use concurrent or
 * weak-keyed collections. The only per-instance state is the replacement pipeline and the board
 * map under construction.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules;

public sealed partial class DuelEngine
{
    private const string AnyColorOption = "any";
    private const string CombinationOption = "combination";

    /// <summary>
    /// Keyed by card definition and static, so results computed by one engine are seen by every
    /// other engine; concurrent access is expected.
    /// </summary>
    private static readonly ConcurrentDictionary<CardDefinition, Characteristics> PrintedCache = new();

    private static readonly ConcurrentDictionary<CardDefinition, Characteristics> BaseCache = new();

    /// <summary>
    /// Eleven layers in a fixed sequence, from Copy first to Rules last; the power and toughness
    /// steps run defining, set, modify, then switch.
    /// </summary>
    private static readonly EffectLayer[] LayerOrder =
    [
        EffectLayer.Copy, EffectLayer.Control, EffectLayer.Text,
        EffectLayer.Type, EffectLayer.Color, EffectLayer.Ability, EffectLayer.PowerToughnessDefining,
        EffectLayer.PowerToughnessSet, EffectLayer.PowerToughnessModify, EffectLayer.PowerToughnessSwitch, EffectLayer.Rules
    ];

    private static readonly ConcurrentDictionary<string, AbilityDefinition> LandManaAbilities = new();

    private static readonly ContinuousModification SuspendHaste = new(EffectLayer.Ability, ["haste"]);

    /// <summary>
    /// Starts as null with the nullable warning suppressed, so code must assign it before reading
    /// it or it gets a null reference.
    /// </summary>
    private Dictionary<int, Characteristics> _boardInProgress = null!;

    private const string HauntSpellKey = "haunt_spell";

    private static readonly ConcurrentDictionary<string, AbilityDefinition> KeywordAbilities = new();

    /// <summary>
    /// The weak table lets an ability definition be collected along with its cached variants; each
    /// inner map stores one derived definition per cost.
    /// </summary>
    private static readonly ConditionalWeakTable<AbilityDefinition, ConcurrentDictionary<AbilityCost, AbilityDefinition>>
        CostlierForms = new();

    private readonly ReplacementPipeline _replacements;

    private const int MaximumX = 20;
    private const int MaximumRepeats = 20;

    /// <summary>
    /// Static parsers here run during type initialization, so a script that fails to parse makes
    /// the whole class unusable through a type initialization exception.
    /// </summary>
    private static readonly CardFilter SwampFilter = new FilterParser("swamp")
        .Parse(new FilterVocabulary());

    internal static readonly ManaCost GuardCost =
        ManaCost.Parse(ManaCost.ColorlessSymbol + ManaCost.ColorSymbol('W'));

    /// <summary>
    /// For each color, a list that starts with that color and then follows with the others in their
    /// order in ManaColors.Exactly. For example, if that order were W, U, B, the entry for U would
    /// be U, W, B.
    /// </summary>
    private static readonly IReadOnlyDictionary<ManaColor, IReadOnlyList<ManaColor>> AnyManaSubstitutes =
        ManaColors.Exactly.ToDictionary(
            color => color,
            color => (IReadOnlyList<ManaColor>)[
                color,
                .. ManaColors.Exactly.Where(other => other != color)
            ]);

    private const int ConvokePreference = 100;

    private static readonly AbilityDefinition CleanupSacrifice =
        new AbilityParser(new AbilityVocabulary())
            .ParseSchool("spell: sacrifice random");

    internal const int AbilitySlots = 100;

    internal const string DelayCounter = "delay";
    private const string NothingOption = "Nothing";

    private static readonly IReadOnlyList<ManaColor> EntryColors =
    [
        ManaColor.White, ManaColor.Blue, ManaColor.Black,
        ManaColor.Red, ManaColor.Green, ManaColor.Colorless
    ];

    private static readonly IReadOnlyList<(string First, string Second)> LandTypePairs =
    [
        ("plains", "island"), ("plains", "black"), ("star", "mountain"),
        ("green", "mountain"), ("sea", "swamp"), ("swamp", "forest")
    ];

    private static readonly CardFilter OpponentsWhiteCards =
        new FilterParser("card you_control:false color:white")
            .Parse(new FilterVocabulary());

    private static readonly CardNameRule NonlandName = new("name_nonland");
    private static readonly CardNameRule AnyName = new("name_any");
    private static readonly CardNameRule NotBasicLandName = new("name_not_basic_land");

    /// <summary>
    /// Lazy defers the parse and its reads of Config and AmplifyAmounts until Value is first used,
    /// and by default only one thread runs the factory.
    /// </summary>
    private static readonly Lazy<EffectDefinition> AmplifyChoice = new(() =>
        new EffectParser(new EffectVocabulary(new AbilityVocabulary()))
            .ParseSchool(
                $"cond:HaveThisCard:{AmplifyAmounts.AmountKey},RevealByName:{Config.Rulebook("hand")}:who=P,mess=RevealAmplify:max=$amount,card=!opt "
                + $"choice_opt::$amount={string.Join(',', AmplifyAmounts.Amounts)} effect_opt::eq=String:Opt1=Empty "
                + $"effect_opt:gt=Int:Opt1=AddCounter:SacMe:+1/+1:$Opt1.$amount Purge:!$Opt1.$amount Endif"));

    private const string PlusOneCounter = "+1/+1";
    private const string MinusOneCounter = "-1/-1";
    private const string SacrificeItselfScript = "spell: sacrifice what=self";

    /// <summary>
    /// Parsed from the constant above, so the script text and the definition cannot drift apart.
    /// </summary>
    private static readonly AbilityDefinition SacrificeItself =
        new AbilityParser(new AbilityVocabulary()).ParseSchool(SacrificeItselfScript);

    private static readonly ConcurrentDictionary<CardDefinition, bool> GraveyardEntryWatchers = new();

    private static readonly AbilityDefinition EpicCopyAbility =
        new AbilityParser(new AbilityVocabulary())
            .ParseSchool("loyal: copy dup;divide someAny self You life=cost * Effect Token this");

    private static readonly ConcurrentDictionary<CardDefinition, bool> ExileFunctioning = new();

    /// <summary>
    /// The type name is qualified because, inside this class, the bare name KeywordAbilities refers
    /// to the static field declared above.
    /// </summary>
    private static readonly AbilityDefinition VanishingSacrifice =
        new AbilityParser(new AbilityVocabulary()).ParseSchool($"{Abilities.KeywordAbilities.VanishingName}: SacMe: this counter=-{Abilities.KeywordAbilities.TimeCounterName}");

    private static readonly AbilityDefinition LossAtEndStep =
        new AbilityParser(new AbilityVocabulary())
            .ParseSchool($"end_step:cond:OpponentsTurn:yes=$this eff:Loss");

    internal static readonly CardTypes[] UntapTypes =
        [CardTypes.Land, CardTypes.Creature, CardTypes.Artifact];
}
