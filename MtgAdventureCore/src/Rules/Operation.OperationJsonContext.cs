#pragma warning disable 8019

using System;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace MtgAdventure.Core.Rules
{
    using global::MtgAdventure.Core.Rules.Effects;
    using global::MtgAdventure.Core.Rules.Mana;
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::MtgAdventure.Core.Rules;

    internal sealed partial class OperationJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds metadata for EntryChoiceKind so that the enum is written and read as its member
        /// name rather than its underlying number, unless the options already supply a converter
        /// for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind> Create_EntryChoiceKind(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter for EntryChoiceKind registered on the options takes precedence, and the
            // string enum converter below is then never created.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind>(options, out JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind> jsonTypeInfo))
            {
                // The isStringEnum flag tells ExpandConverter that this converter handles an enum
                // as names. The result becomes a value (non-object) type info, so it has no
                // property metadata.
                JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind), new JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind>(), options, isStringEnum: true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind>(options, converter);
            }

            // Set on both branches, so even type info obtained from a runtime custom converter is
            // reported as coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lazily resolves FinishResolutionOperation metadata through Options on first access and
        /// returns the cached instance on every later access. The lookup goes through Options, so
        /// the options' resolver chain decides which metadata is returned.
        /// </summary>
        public JsonTypeInfo<FinishResolutionOperation> FinishResolutionOperation
        {
            get => _FinishResolutionOperation ?? (_FinishResolutionOperation = (JsonTypeInfo<FinishResolutionOperation>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.FinishResolutionOperation))!);
        }

        /// <summary>
        /// Describes FinishResolutionOperation as an object that can only be created through its
        /// constructor. The property and parameter initializers are passed as delegates, so they
        /// run when the metadata is configured, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private JsonTypeInfo<global::MtgAdventure.Core.Rules.FinishResolutionOperation> Create_FinishResolutionOperation(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.FinishResolutionOperation>(options, out JsonTypeInfo<global::MtgAdventure.Core.Rules.FinishResolutionOperation> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::MtgAdventure.Core.Rules.FinishResolutionOperation> objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Rules.FinishResolutionOperation>
                {
                    // ObjectCreator is left null because reading must go through the parameterized
                    // creator. Its args array is laid out by
                    // FinishResolutionOperationCtorParamInit: positions 0 and 1 feed the
                    // constructor, and 2 to 4 feed the init-only members. For example, args [3,
                    // [1, 0], 7, null, 2] yields new FinishResolutionOperation(3, [1, 0]) { Id =
                    // 7, CauseId = null, BatchId = 2 }.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => { return new global::MtgAdventure.Core.Rules.FinishResolutionOperation((int)args[0], (global::System.Collections.Generic.IReadOnlyList<int>)args[1]) { Id = (int)args[2], CauseId = (int?)args[3], BatchId = (int)args[4] }; },
                    PropertyMetadataInitializer = _ => FinishResolutionOperationPropInit(options),
                    ConstructorParameterMetadataInitializer = FinishResolutionOperationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.FinishResolutionOperation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(int), typeof(global::System.Collections.Generic.IReadOnlyList<int>)}, null),
                    SerializeHandler = FinishResolutionOperationSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.FinishResolutionOperation>(options, objectInfo);
                // A null NumberHandling means the type adds no override, so numbers follow
                // whatever handling the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the five property descriptors in a fixed order: StackItemId, EntryAnswers, Id,
        /// CauseId and BatchId. Each setter throws because every property is init-only. Values
        /// therefore reach the object only through the constructor arguments and member
        /// initializers of the parameterized creator, never through a property set after
        /// construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static JsonPropertyInfo[] FinishResolutionOperationPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[5];
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.FinishResolutionOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.FinishResolutionOperation)obj).StackItemId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StackItemId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.FinishResolutionOperation).GetProperty("StackItemId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            // EntryAnswers is an interface-typed list with no custom converter, so its element
            // handling comes from the IReadOnlyList<int> metadata the options resolve.
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.FinishResolutionOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.FinishResolutionOperation)obj).EntryAnswers,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntryAnswers",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.FinishResolutionOperation).GetProperty("EntryAnswers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<int>), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<int>>(options, info1);
            // Marks the list as non-nullable for both reading and writing, matching the
            // non-nullable constructor parameter declared in
            // FinishResolutionOperationCtorParamInit.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            // Id, CauseId and BatchId name Operation as their declaring type and cast to Operation
            // in their getters, so they belong to the base class and are shared by every Operation
            // subtype.
            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
            // CauseId is the only nullable member here. A missing cause reads and writes as JSON
            // null rather than a number.
            var info3 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).CauseId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CauseId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("CauseId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info3);
            var info4 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).BatchId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BatchId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("BatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);
            return properties;
        }

        /// <summary>
        /// Fast write path that bypasses the property metadata and writes fields straight to the
        /// Utf8JsonWriter in the same order as the property list. A null instance produces a JSON
        /// null literal instead of an object.
        /// </summary>
        private void FinishResolutionOperationSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.FinishResolutionOperation value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_stack_item_id, value.StackItemId);
            // The list is written by its own handler right after its property name, so the list's
            // array is the value of that name.
            writer.WritePropertyName(PropName_entry_answers);
            IReadOnlyListInt32SerializeHandler(writer, value.EntryAnswers);
            writer.WriteNumber(PropName_id, value.Id);
            writer.WritePropertyName(PropName_cause_id);
            // CauseId goes through JsonSerializer with the NullableInt32 metadata, so null becomes
            // a JSON null and any other value becomes a number. No ignore condition is set, so the
            // property is written in both cases.
            JsonSerializer.Serialize(writer, value.CauseId, NullableInt32);
            writer.WriteNumber(PropName_batch_id, value.BatchId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Parameter positions here must match the indices the creator lambda reads from args.
        /// Swapping two entries would cast the wrong value, for example an int? into the int slot,
        /// and fail when the object is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static JsonParameterInfoValues[] FinishResolutionOperationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // StackItemId and EntryAnswers are true constructor parameters with no default
                // values. The entries marked IsMemberInitializer describe init-only members that
                // travel in the same args array.
                Name = "StackItemId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "EntryAnswers",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<int>),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(int),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "CauseId",
                ParameterType = typeof(int?),
                Position = 3,
                IsNullable = true,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "BatchId",
                ParameterType = typeof(int),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true
            },
        };

        /// <summary>
        /// Same caching pattern as FinishResolutionOperation: the first access asks Options for
        /// GameEvent metadata and stores it, and later accesses reuse the stored instance.
        /// </summary>
        public JsonTypeInfo<GameEvent> GameEvent
        {
            get => _GameEvent ?? (_GameEvent = (JsonTypeInfo<GameEvent>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.GameEvent))!);
        }

        /// <summary>
        /// Describes GameEvent, which has a parameterless constructor but only init-only members.
        /// Every member is therefore gathered into the args array before the object is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private JsonTypeInfo<global::MtgAdventure.Core.Rules.GameEvent> Create_GameEvent(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.GameEvent>(options, out JsonTypeInfo<global::MtgAdventure.Core.Rules.GameEvent> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::MtgAdventure.Core.Rules.GameEvent> objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Rules.GameEvent>
                {
                    // Uses the parameterless constructor and assigns all 22 members from args
                    // positions 0 to 21. Positions run from Kind at 0 to Mentions at 21, and
                    // GameEventCtorParamInit must list them in exactly this order. Nullable slots
                    // such as Seat, From, To and Color hold null when the value is absent.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => { return new global::MtgAdventure.Core.Rules.GameEvent() { Kind = (global::MtgAdventure.Core.Rules.GameEventKind)args[0], Sequence = (int)args[1], Text = (string)args[2], Seat = (int?)args[3], ObjectId = (int?)args[4], OtherObjectId = (int?)args[5], Amount = (int)args[6], From = (global::MtgAdventure.Core.Rules.Zone?)args[7], To = (global::MtgAdventure.Core.Rules.Zone?)args[8], IsCombat = (bool)args[9], IsUnpreventable = (bool)args[10], CardId = (string)args[11], Targets = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>)args[12], ShortText = (string)args[13], Color = (global::MtgAdventure.Core.Rules.Mana.ManaColor?)args[14], IsDestroy = (bool)args[15], DoesNothing = (bool)args[16], PrivateSeat = (int?)args[17], PrivateText = (string)args[18], CauseId = (int?)args[19], BatchId = (int)args[20], Mentions = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.CardMention>)args[21] }; },
                    PropertyMetadataInitializer = _ => GameEventPropInit(options),
                    ConstructorParameterMetadataInitializer = GameEventCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.GameEvent).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = GameEventSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.GameEvent>(options, objectInfo);
                // A null NumberHandling leaves number handling for GameEvent to the options, as it
                // does for FinishResolutionOperation.
                jsonTypeInfo.NumberHandling = null;
            }

            // Stamped on both branches so the metadata always reports this context as the resolver
            // that produced it, whether or not a runtime custom converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
