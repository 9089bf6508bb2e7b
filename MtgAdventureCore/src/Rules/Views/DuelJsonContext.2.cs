/*
 * Supplies System.Text.Json contract metadata for several duel-view and effect types, so they can
 * be serialized without reflection-based discovery. Three enums and their nullable forms are
 * written as their member names through JsonStringEnumConverter. GameAction gets full object
 * metadata: property accessors, a creator that fills its init-only properties, and a direct writer
 * that omits some members. Each public property caches in a backing field whatever
 * Options.GetTypeInfo returns for its type. The Create_ methods build that metadata from a given
 * options instance and defer to any converter registered in those options for the same type.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS8600, CS8601, CS8602, CS8603, CS8604, CS8605, CS8625, CS8765, CS9035, SYSLIB0020, SYSLIB0050, SYSLIB0051

namespace MtgAdventure.Core.Rules.Views
{
    using System;
    using System.Buffers;
    using System.Buffers.Binary;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Reflection;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using MtgAdventure.Core.Rules.Effects;

    internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Describes two int constructor parameters, Power at position 0 and Toughness at position
        /// 1, for a creator that receives its arguments as an array. The array order and each
        /// Position must match the constructor's real parameter order, or values are bound to the
        /// wrong argument.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] CreatureStatsCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // HasDefaultValue is false and DefaultValue is null, so no default from the
                // constructor signature is recorded for Power.
                Name = "Power",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Same shape as Power but at position 1; swapping the two Position values would
                // swap Power and Toughness when a JSON object is read into the constructor.
                Name = "Toughness",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration> EffectDuration
        {
            // Lazy cache: the first read asks Options for the EffectDuration metadata and stores
            // it in _EffectDuration, and later reads return the stored instance. The cast is
            // needed because GetTypeInfo returns the untyped JsonTypeInfo base.
            get => _EffectDuration ?? (_EffectDuration = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.EffectDuration)));
        }

        /// <summary>
        /// Builds the EffectDuration contract for the given options; the result is a value-style
        /// contract handled entirely by one converter, with no per-property metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration> Create_EffectDuration(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options already hold a converter for EffectDuration, that converter's
            // metadata is used as is and the string-enum default below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration> jsonTypeInfo))
            {
                // The enum is written and read as the member's name, not its underlying number.
                // For example, a value is emitted as a JSON string rather than a number.
                // ExpandConverter adapts the converter instance to the requested type and options.
                global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration> converter = (global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration>)ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Views.EffectDuration), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration>(), options, emitsNull: true);
                // Wraps the chosen converter in value metadata, so the type is treated as a single
                // JSON token rather than an object with properties.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration>(options, converter);
            }

            // Marks this context as the resolver that produced the metadata, whichever branch
            // above built it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration?> NullableEffectDuration
        {
            // Same lazy caching as EffectDuration, but for the nullable form, which has its own
            // backing field and its own metadata instance.
            get => _NullableEffectDuration ?? (_NullableEffectDuration = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration?>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.EffectDuration?)));
        }

        /// <summary>
        /// Builds the contract for EffectDuration?, used where the value may be absent.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration?> Create_NullableEffectDuration(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration?> jsonTypeInfo))
            {
                // The nullable converter writes JSON null for a missing value and otherwise
                // delegates to the EffectDuration converter taken from the same options. A present
                // value therefore still appears as its name string, and null reads back as no
                // value.
                global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration?> converter = (global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration?>)global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::MtgAdventure.Core.Rules.Views.EffectDuration>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Views.EffectDuration?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind> EffectKind
        {
            // Caches the EffectKind metadata on first access, in the same way as the other public
            // metadata properties.
            get => _EffectKind ?? (_EffectKind = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Effects.EffectKind)));
        }

        /// <summary>
        /// Builds the EffectKind contract. This enum lives in the Effects namespace but follows the
        /// same string-name rule as the view enums.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind> Create_EffectKind(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind> jsonTypeInfo))
            {
                // Unless a runtime converter for EffectKind was found above, values are serialized
                // by name through a string enum converter.
                global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind> converter = (global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind>)ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Effects.EffectKind), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind>(), options, emitsNull: true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind?> NullableEffectKind
        {
            // Caches the EffectKind? metadata separately from the non-nullable EffectKind
            // metadata.
            get => _NullableEffectKind ?? (_NullableEffectKind = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind?>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Effects.EffectKind?)));
        }

        /// <summary>
        /// Builds the EffectKind? contract on top of whatever converter the options yield for
        /// EffectKind.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind?> Create_NullableEffectKind(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind?> jsonTypeInfo))
            {
                // Delegates present values to the EffectKind converter, so the name-string format
                // is shared between the nullable and non-nullable forms.
                global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind?> converter = (global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind?>)global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::MtgAdventure.Core.Rules.Effects.EffectKind>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameAction> GameAction
        {
            // Caches the GameAction object metadata after its first lookup through Options.
            get => _GameAction ?? (_GameAction = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameAction>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.GameAction)));
        }

        /// <summary>
        /// Assembles the GameAction object contract: how instances are created when reading, which
        /// properties exist, and a direct writer used when serializing.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameAction> Create_GameAction(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered for GameAction in the options takes precedence over
            // everything below, including the direct writer.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.GameAction>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameAction> jsonTypeInfo))
            {
                // No parameterless creation path is offered (ObjectCreator is null). Reading
                // collects all values first and then builds the object in one step, because its
                // properties can only be set while the object is being initialized.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.GameAction>
                {
                    // The creator receives an argument array indexed by the positions in
                    // GameActionCtorParamInit; args[0] is Kind through args[8] Text. Adding a
                    // property means extending both the array positions and this initializer in
                    // the same order, or values are cast to the wrong types.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.GameAction
                    {
                        Kind = ((global::MtgAdventure.Core.Rules.Views.GameActionKind)args[0]),
                        Seat = ((int)args[1]),
                        ObjectId = ((int)args[2]),
                        OtherObjectId = ((int)args[3]),
                        AbilityIndex = ((int)args[4]),
                        Amount = ((int)args[5]),
                        Position = ((int)args[6]),
                        Target = ((global::MtgAdventure.Core.Rules.Views.Target?)args[7]),
                        Text = ((string)args[8]),
                    },
                    PropertyMetadataInitializer = _ => GameActionPropInit(options),
                    ConstructorParameterMetadataInitializer = GameActionCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = GameActionSerializeHandler
                };
                // Copies the configured values into a second local of the explicit type before it
                // is passed to CreateObjectInfo.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.GameAction> objectInfo0 = objectInfo;

                // Turns the collected delegates and initializers into the GameAction contract for
                // these options. The property and parameter initializers run later, when the
                // metadata is configured, not here.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Views.GameAction>(options, objectInfo0);
                // A null NumberHandling leaves number handling to the options instead of forcing a
                // per-type setting.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            // As with the value types, records this context as the source of the metadata whether
            // or not a runtime converter was found.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Produces the nine GameAction property descriptions in the order Kind, Seat, ObjectId,
        /// OtherObjectId, AbilityIndex, Amount, Position, Target, Text. The slot numbers match the
        /// argument positions the creator reads.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GameActionPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Fixed size nine; each slot below is filled exactly once, and a tenth property would
            // need this size raised.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];

            // Kind is described as a public, non-virtual property read through a static getter.
            // Its setter throws because the property is init-only, so values can only arrive
            // through the creator's argument array.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.Views.GameActionKind>
            {
                // IgnoreCondition Never means Kind is not dropped by any ignore policy in the
                // options when metadata-driven serialization is used.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).Kind,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Never,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Kind",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("Kind", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::MtgAdventure.Core.Rules.Views.GameActionKind), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Builds the Kind property description against the options, so its converter is
            // resolved from the same options (the GameActionKind string-enum contract unless
            // overridden).
            var property0 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::MtgAdventure.Core.Rules.Views.GameActionKind>(options, info0);
            // Kind is required: deserializing a GameAction object that lacks a Kind member fails
            // instead of leaving it at the enum's default.
            property0.IsRequired = true;
            // Slot 0 matches Kind's constructor-style position 0.
            properties[0] = property0;

            // Seat follows the same pattern as Kind: read through a getter, never ignored, and
            // only settable through the creator.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).Seat,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Never,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Seat",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("Seat", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Creates the Seat property description for the options.
            var property1 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            // Seat is also required; of the nine properties, only Kind and Seat carry this flag,
            // so the rest may be absent from incoming JSON.
            property1.IsRequired = true;
            properties[1] = property1;

            // ObjectId is never ignored but is not required, so JSON without it is still accepted.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).ObjectId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Never,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ObjectId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("ObjectId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 2, matching ObjectId's parameter position.
            var property2 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
            properties[2] = property2;

            // OtherObjectId has the same settings as ObjectId: always included, optional on input.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).OtherObjectId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Never,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "OtherObjectId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("OtherObjectId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 3, matching OtherObjectId's parameter position.
            var property3 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);
            properties[3] = property3;

            // AbilityIndex is another always-written, optional int.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).AbilityIndex,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Never,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "AbilityIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("AbilityIndex", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 4, matching AbilityIndex's parameter position.
            var property4 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info4);
            properties[4] = property4;

            // Amount differs from the other ints: its IgnoreCondition is null rather than Never,
            // so whether it is skipped is left to the options' default ignore policy.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // The direct writer below matches this looser setting by leaving Amount out when
                // it is zero.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).Amount,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Amount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("Amount", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 5, matching Amount's parameter position.
            var property5 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info5);
            properties[5] = property5;

            // Position is set to Never, like the identifiers, so it is written even when it is
            // zero.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).Position,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Never,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Position",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("Position", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 6, matching Position's parameter position.
            var property6 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info6);
            properties[6] = property6;

            // Target is a nullable struct with IgnoreCondition null. Its null case is therefore
            // subject to the options' ignore policy, and the direct writer skips it when it has no
            // value.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.Views.Target?>
            {
                // The getter returns the Target? as is, so an absent target stays null rather than
                // becoming a default struct.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).Target,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Target",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("Target", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::MtgAdventure.Core.Rules.Views.Target?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Builds Target's description; its converter comes from the Target? contract resolved
            // by the options.
            var property7 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::MtgAdventure.Core.Rules.Views.Target?>(options, info7);
            properties[7] = property7;

            // Text is a reference-typed string whose null case, like Target, falls under the
            // options' ignore policy.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // Same init-only pattern: the setter throws and Text reaches the object only
                // through args[8].
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.GameAction),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.GameAction)obj).Text,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Text",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.GameAction).GetProperty("Text", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 8, the last entry; the array is now full.
            var property8 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);
            properties[8] = property8;

            // The order in the returned array is also the order properties are written when the
            // metadata path is used instead of the direct writer.
            return properties;
        }
        /// <summary>
        /// Writes a GameAction straight to the writer without consulting per-property metadata. It
        /// writes members in a fixed order and leaves out Amount when zero, Target when it has no
        /// value, and Text when null.
        /// </summary>
        private void GameActionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Views.GameAction value)
        {
            // A null GameAction becomes the single JSON token null rather than an empty object.
            if (value is null)
            {
                // Writes the literal null; returning right away avoids touching any member of the
                // missing object.
                writer.WriteNullValue();
                return;
            }

            // Opens the object; every path after this reaches WriteEndObject, so the output stays
            // balanced.
            writer.WriteStartObject();

            // The property name comes from a pre-encoded field, so it is not re-escaped on each
            // call.
            writer.WritePropertyName(PropName_kind);
            // Kind goes through the GameActionKind contract, so it is written as the enum member's
            // name, or through a runtime converter if the options supplied one.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Kind, this.GameActionKind);
            // Seat, ObjectId, OtherObjectId and AbilityIndex are always written, including zero
            // values, matching their Never ignore setting.
            writer.WriteNumber(PropName_seat, value.Seat);
            writer.WriteNumber(PropName_object_id, value.ObjectId);
            writer.WriteNumber(PropName_other_object_id, value.OtherObjectId);
            writer.WriteNumber(PropName_ability_index, value.AbilityIndex);

            // Read once into a local, so the value tested is the value written.
            int amountValue = value.Amount;
            // Zero is treated as "no amount". For example, Amount 0 produces no amount member,
            // while Amount 3 writes the number 3 under the amount name.
            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, amountValue))
            {
                writer.WriteNumber(PropName_amount, amountValue);
            }

            // Position is written unconditionally, even when zero, unlike Amount.
            writer.WriteNumber(PropName_position, value.Position);

            // Copied to a local so HasValue and the serialized value come from the same read.
            global::MtgAdventure.Core.Rules.Views.Target? targetValue = value.Target;
            // A Target? without a value produces no member at all, not a JSON null.
            if (targetValue.HasValue)
            {
                // The name is written only after HasValue is confirmed, so no dangling property
                // name is left without a value.
                writer.WritePropertyName(PropName_target);
                // Serialized through the Target? contract; since a value is present here, the
                // underlying Target converter produces the output.
                global::System.Text.Json.JsonSerializer.Serialize(writer, targetValue, this.NullableTarget);
            }

            // Taken into a local for the null test and the write.
            string textValue = value.Text;
            // A null Text is omitted entirely; an empty string is not null, so it is still written
            // as "".
            if (textValue != null)
            {
                writer.WriteString(PropName_text, textValue);
            }

            // Closes the object opened above.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the nine creator arguments for GameAction. They are not parameters of a real
        /// constructor: each is an init-only property fed through the object initializer in the
        /// creator.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GameActionCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // IsMemberInitializer marks Kind as a property set by the initializer, bound by
                // name to the Kind JSON member, and stored at args[0].
                Name = "Kind",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Views.GameActionKind),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Seat is stored at args[1]. IsNullable false reflects that int cannot hold null.
                Name = "Seat",
                ParameterType = typeof(int),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // ObjectId is bound to args[2].
                Name = "ObjectId",
                ParameterType = typeof(int),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // OtherObjectId is bound to args[3].
                Name = "OtherObjectId",
                ParameterType = typeof(int),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // AbilityIndex is bound to args[4].
                Name = "AbilityIndex",
                ParameterType = typeof(int),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Amount is bound to args[5], the slot the creator casts back to int.
                Name = "Amount",
                ParameterType = typeof(int),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Position is bound to args[6].
                Name = "Position",
                ParameterType = typeof(int),
                Position = 6,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Target is bound to args[7]. IsNullable true allows a JSON null for it, which the
                // creator's cast to Target? accepts.
                Name = "Target",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Views.Target?),
                Position = 7,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Text is bound to args[8] and may be null, matching the writer's habit of
                // omitting it when null.
                Name = "Text",
                ParameterType = typeof(string),
                Position = 8,
                IsNullable = true,
                IsMemberInitializer = true,
            },
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameActionKind> GameActionKind
        {
            // Caches the GameActionKind metadata. GameActionSerializeHandler reads this property
            // when writing Kind, so the first serialization of a GameAction also fills this cache.
            get => _GameActionKind ?? (_GameActionKind = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameActionKind>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.GameActionKind)));
        }

        /// <summary>
        /// Builds the GameActionKind contract with the same string-name rule and the same
        /// runtime-converter precedence as the other enums.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameActionKind> Create_GameActionKind(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.GameActionKind>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameActionKind> jsonTypeInfo))
            {
                // Unless overridden in the options, Kind values are read and written as member
                // names through JsonStringEnumConverter.
                global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Views.GameActionKind> converter = (global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Views.GameActionKind>)ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Views.GameActionKind), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Views.GameActionKind>(), options, emitsNull: true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Views.GameActionKind>(options, converter);
            }

            // Marks this context as the resolver that produced the GameActionKind metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameEvent> GameEvent
        {
            // Caches the GameEvent metadata on first access, using the same lazy Options lookup as
            // the other properties.
            get => _GameEvent ?? (_GameEvent = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameEvent>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.GameEvent)));
        }
    }
}
#pragma warning restore CS0612, CS0618, CS1591, CS8600, CS8601, CS8602, CS8603, CS8604, CS8605, CS8625, CS8765, CS9035, SYSLIB0020, SYSLIB0050, SYSLIB0051
