/*
 * Provides System.Text.Json metadata for duel view types so they can be serialized without
 * reflection-based discovery. The options attribute sets the JSON format: enums are written as
 * strings, property names become snake_case_lower, and properties holding their type's default
 * value are left out when writing. For example, a false FilterRequiresAttacking is omitted, and a
 * true one is written as "filter_requires_attacking": true. The listed properties expose per-type
 * metadata for the enums and for AbilityView. Create_AbilityView assembles AbilityView's object
 * metadata from callbacks that build instances, describe properties and constructor parameters,
 * and write JSON.
 */
#pragma warning disable
using global::System;
using global::System.Collections.Generic;
using global::System.Reflection;
using global::System.Text.Json;
using global::System.Text.Json.Serialization;
using global::System.Text.Json.Serialization.Metadata;
namespace MtgAdventure.Core.Rules.Views
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Rules.Views.DuelView))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Rules.Views.GameAction))]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(UseStringEnumConverter = true, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.SnakeCaseLower, DefaultIgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingDefault)]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.14.42308")]
    internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Each property holds the metadata for one type. Callers pass it to JsonSerializer
        /// overloads that take a JsonTypeInfo, so the options and converters bound to this context
        /// are used.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Content.CardTypes> CardTypes { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.AbilityKind> AbilityKind { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits> ActivationLimits { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind> TargetKind { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent> TriggerEvent { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration> EffectDuration { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind> EffectKind { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColors> ManaColors { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleKind> RuleKind { get; }
        /// <summary>
        /// AbilityView's metadata is the only object description built in this part. The other
        /// properties here cover enums and other types used by its members.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.AbilityView> AbilityView { get; } 
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.Zone> Zone { get; }
        /// <summary>
        /// Builds AbilityView's metadata against the given options. Property and
        /// constructor-parameter descriptions come from AbilityViewPropInit and
        /// AbilityViewCtorParamInit, and writing goes through AbilityViewSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.AbilityView> Create_AbilityView(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options already carry a converter for AbilityView added at runtime, that
            // converter's metadata is used and the whole object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.AbilityView>(options, out JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.AbilityView> jsonTypeInfo))
            {
                // ObjectCreator is null, so deserialization cannot make an empty instance and fill
                // it in. It always collects every value first and then calls the parameterized
                // creator once.
                JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.AbilityView> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.AbilityView()
                    {
                        // Each args slot must line up with the parameter order from
                        // AbilityViewCtorParamInit. Non-nullable casts such as (int) or (bool)
                        // unbox, so those slots must hold a boxed value of exactly that type.
                        // Nullable casts such as EffectKind? accept null. Slot 8 goes to
                        // TargetTypes and slot 12 goes to FilterTypes, both as CardTypes, so
                        // swapping two same-typed slots would compile but would quietly assign
                        // values to the wrong members.
                        Kind = (global::MtgAdventure.Core.Rules.Abilities.AbilityKind)args[0],
                        Effect = (global::MtgAdventure.Core.Rules.Effects.EffectKind?)args[1],
                        Amount = (int)args[2],
                        IsHarmful = (bool)args[3],
                        HasTarget = (bool)args[4],
                        TargetCount = (int)args[5],
                        TargetKind = (global::MtgAdventure.Core.Rules.Abilities.TargetKind?)args[6],
                        TargetsSpell = (bool)args[7],
                        TargetTypes = (global::MtgAdventure.Core.Content.CardTypes)args[8],
                        TargetColors = (global::MtgAdventure.Core.Rules.Mana.ManaColors)args[9],
                        Text = (string)args[10],
                        Rule = (global::MtgAdventure.Core.Rules.Views.RuleKind?)args[11],
                        FilterTypes = (global::MtgAdventure.Core.Content.CardTypes)args[12],
                        FilterColors = (global::MtgAdventure.Core.Rules.Mana.ManaColors)args[13],
                        FilterRequiresAttacking = (bool)args[14],
                        TargetRequiresAttacking = (bool)args[15],
                        FilterRequiresYouControl = (bool)args[16],
                        ChangesAttackers = (bool)args[17],
                        ChangesBlockers = (bool)args[18],
                        ToughnessAmount = (int)args[19],
                        TargetsGraveyard = (bool)args[20],
                        Destination = (global::MtgAdventure.Core.Rules.Views.Zone?)args[21],
                        ControlDuration = (global::MtgAdventure.Core.Rules.Views.EffectDuration?)args[22],
                        GrantedRules = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.RuleKind>)args[23],
                        GrantedKeywords = (global::System.Collections.Generic.IReadOnlyList<string>)args[24],
                        EffectKinds = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>)args[25],
                        LandType = (string)args[26],
                        Trigger = (global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?)args[27],
                        ManaCost = (int)args[28],
                        RequiresTap = (bool)args[29],
                        Limits = (global::MtgAdventure.Core.Rules.Abilities.ActivationLimits)args[30],
                        SacrificesInCost = (bool)args[31],
                        SacrificeTypes = (global::MtgAdventure.Core.Content.CardTypes)args[32],
                        ChangesColorWords = (bool)args[33],
                        RemovedKeywords = (global::System.Collections.Generic.IReadOnlyList<string>)args[34],
                        DiscardsX = (bool)args[35],
                        ExilesXOf = (global::MtgAdventure.Core.Content.CardTypes?)args[36],
                        BuybackCostsCards = (bool?)args[37],
                        KickerCostsCards = (bool)args[38],
                        CostChoicesTakeCards = (global::System.Collections.Generic.IReadOnlyList<bool>)args[39],
                        SpliceCostsMore = (bool)args[40],
                        DamagePerTarget = (global::System.Collections.Generic.IReadOnlyList<int>)args[41],
                        LosesTarget = (bool)args[42],
                        RisksTarget = (bool)args[43],
                        LosesSelf = (bool)args[44],
                        DamageToYou = (int)args[45],
                        AiAvoids = (bool)args[46]
                    },
                    PropertyMetadataInitializer = _ => AbilityViewPropInit(options),
                    ConstructorParameterMetadataInitializer = AbilityViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.AbilityView).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<Type>(), null),
                    SerializeHandler = AbilityViewSerializeHandler
                };
                // Combines the creator, the deferred property and parameter initializers, the
                // constructor attribute lookup and the serialize handler into one metadata object
                // bound to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Views.AbilityView>(options, objectInfo);
                // A null NumberHandling adds no type-level override, so number handling follows
                // the options and any per-property settings.
                jsonTypeInfo.NumberHandling = null;
            }
            // Marks this context as the resolver that produced the metadata. This applies on both
            // branches, including metadata that came from a runtime converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
