#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS0612 // Type or member is obsolete
namespace MtgAdventure.Core.Rules
{
    internal sealed partial class OperationJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the five property descriptors that the serializer uses for
        /// CommitZoneChangeOperation. The two properties declared on the type itself come first,
        /// followed by Id, CauseId and BatchId from the Operation base type. The array index of
        /// each descriptor matches the order in which CommitZoneChangeOperationSerializeHandler
        /// writes the properties.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CommitZoneChangeOperationPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size must equal the number of infoN blocks below. A larger array would leave
            // null slots, and a smaller one would throw IndexOutOfRangeException on the last
            // assignment.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Move is typed as GameEvent, so its value is written and read with the GameEvent
            // metadata that the options resolve, because Converter is null here.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.GameEvent>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.CommitZoneChangeOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.CommitZoneChangeOperation)obj).Move,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Move",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.CommitZoneChangeOperation).GetProperty("Move", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Rules.GameEvent), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo binds the raw values to the options, so converters and naming
            // policies from those options apply to this property.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Both directions are marked non-nullable to reflect the declared non-nullable
            // GameEvent. When nullable-annotation checks are enabled in the options, a null Move
            // then becomes a serialization error instead of being written silently.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Proposal is a nested ZoneChangeOperation and is handled like Move, with the same
            // init-only restriction and non-nullable marking just below.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.ZoneChangeOperation>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.CommitZoneChangeOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.CommitZoneChangeOperation)obj).Proposal,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Proposal",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.CommitZoneChangeOperation).GetProperty("Proposal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Rules.ZoneChangeOperation), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Id is declared on the Operation base type. DeclaringType is therefore Operation, and
            // the getter casts to Operation, which works for any derived operation.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The int properties Id and BatchId get no nullability flags, because a value type can
            // never hold null.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // CauseId is an int?, so its descriptor leaves nullability unset and a JSON null maps
            // back to a missing cause.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).CauseId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "CauseId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("CauseId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // BatchId is another base-type int that, like Id and CauseId, can only be filled
            // through an object initializer during deserialization.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).BatchId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BatchId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("BatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }

        /// <summary>
        /// Writes a CommitZoneChangeOperation directly to the writer without consulting the
        /// property table. The output order is Move, Proposal, Id, CauseId, BatchId. Changing the
        /// order here changes the JSON layout but not what the reader accepts, since reading
        /// matches by name.
        /// </summary>
        private void CommitZoneChangeOperationSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.CommitZoneChangeOperation value)
        {
            // A null instance becomes the JSON literal null rather than an empty object, so
            // callers can round-trip a missing operation.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Nested objects are written by handing the same writer to the nested type's handler,
            // which emits the value right after the property name.
            writer.WritePropertyName(PropName_move);
            GameEventSerializeHandler(writer, value.Move);
            writer.WritePropertyName(PropName_proposal);
            ZoneChangeOperationSerializeHandler(writer, value.Proposal);
            // WriteNumber writes the name and the int value in one call, so no separate
            // WritePropertyName is needed for plain ints.
            writer.WriteNumber(PropName_id, value.Id);
            // CauseId goes through the general serializer with the NullableInt32 metadata. A value
            // of 5 is written as 5, and a missing cause is written as null instead of omitting the
            // property.
            writer.WritePropertyName(PropName_cause_id);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.CauseId, NullableInt32);
            writer.WriteNumber(PropName_batch_id, value.BatchId);

            // Every WriteStartObject must be closed here; otherwise the writer is left inside an
            // unfinished object, and any later write produces invalid JSON.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists the values that the parameterized creator receives, indexed by Position. Positions
        /// 0 and 1 are true constructor arguments (Move, Proposal). Positions 2 to 4 are init-only
        /// members set after construction.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] CommitZoneChangeOperationCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                // HasDefaultValue is false, so the constructor has no default to fall back on.
                // Whether an absent Move in the JSON is an error or becomes null depends on the
                // options' required-parameter setting.
                Name = "Move",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.GameEvent),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                Name = "Proposal",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.ZoneChangeOperation),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                // IsMemberInitializer marks Id as a value applied through an object initializer,
                // not a constructor argument, though it still occupies its own Position in the
                // argument array.
                Name = "Id",
                ParameterType = typeof(int),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                // CauseId is the only parameter here with IsNullable true, so a JSON null is
                // accepted and stored as a null int?.
                Name = "CauseId",
                ParameterType = typeof(int?),
                Position = 3,
                IsNullable = true,
                IsMemberInitializer = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                Name = "BatchId",
                ParameterType = typeof(int),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Resolves the ContinueEffectOperation metadata from Options on first access and stores it
        /// in _ContinueEffectOperation. Later reads return the stored instance without another
        /// lookup.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueEffectOperation> ContinueEffectOperation
        {
            // The cast is needed because GetTypeInfo returns the non-generic JsonTypeInfo. It
            // succeeds because the options resolve the type to the
            // JsonTypeInfo<ContinueEffectOperation> that Create_ContinueEffectOperation returns.
            get => _ContinueEffectOperation ?? (_ContinueEffectOperation = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueEffectOperation>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation)));
        }

        /// <summary>
        /// Produces the metadata for ContinueEffectOperation. It prefers a custom converter
        /// registered in the options; otherwise it assembles object metadata from the property
        /// table, parameter table and writer defined below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueEffectOperation> Create_ContinueEffectOperation(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueEffectOperation> jsonTypeInfo;
            // If the options carry a converter for this type, jsonTypeInfo is already filled from
            // it. The whole object description is then skipped, and the fast-path writer is not
            // used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.ContinueEffectOperation>(options, out jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.ContinueEffectOperation>
                {
                    // ObjectCreator is null because the type cannot be built without arguments.
                    // The creator reads args[0..2] as constructor arguments and args[3..5] as
                    // initializers. For example, args of 7, 2, p, 40, null, 3 yield new
                    // ContinueEffectOperation(7, 2, p) with Id 40, no CauseId and BatchId 3. Each
                    // cast unboxes, so every slot must hold exactly the boxed type listed in the
                    // parameter table.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.ContinueEffectOperation((int)args[0], (int)args[1], (global::MtgAdventure.Core.Rules.EffectProgress)args[2]) { Id = (int)args[3], CauseId = (int?)args[4], BatchId = (int)args[5] },
                    PropertyMetadataInitializer = _ => ContinueEffectOperationPropInit(options),
                    ConstructorParameterMetadataInitializer = ContinueEffectOperationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(int), typeof(int), typeof(global::MtgAdventure.Core.Rules.EffectProgress)}, null),
                    SerializeHandler = ContinueEffectOperationSerializeHandler
                };

                // CreateObjectInfo ties the assembled description to these options. The property
                // and parameter initializers are supplied as delegates in objectInfo rather than
                // called here.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.ContinueEffectOperation>(options, objectInfo);
                // A null NumberHandling means this type adds no number-handling rule of its own,
                // so the options-wide setting applies.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            // Set in both branches, so metadata coming from a runtime converter is also recorded
            // as produced by this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the six property descriptors for ContinueEffectOperation. The three declared on
        /// the type come first, followed by the Operation base properties Id, CauseId and BatchId.
        /// This is the same layout used for CommitZoneChangeOperation.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ContinueEffectOperationPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            // StackItemId is a plain int read from ContinueEffectOperation and, like every
            // property here, is filled only through the constructor because its setter throws.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.ContinueEffectOperation)obj).StackItemId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "StackItemId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation).GetProperty("StackItemId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // EffectIndex is the second constructor argument, matching Position 1 in
            // ContinueEffectOperationCtorParamInit.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.ContinueEffectOperation)obj).EffectIndex,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "EffectIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation).GetProperty("EffectIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Progress is typed as EffectProgress and is handled by the EffectProgress metadata
            // from the options, since Converter is null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.EffectProgress>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.ContinueEffectOperation)obj).Progress,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Progress",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation).GetProperty("Progress", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Rules.EffectProgress), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // Progress is marked non-nullable in both directions, so with nullable-annotation
            // checks enabled a null Progress is rejected on write and on read.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // The base properties repeat the Operation descriptors used for
            // CommitZoneChangeOperation, indexed here as 3, 4 and 5.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).CauseId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "CauseId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("CauseId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Operation)obj).BatchId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException(@"Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BatchId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("BatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            return properties;
        }

        /// <summary>
        /// Writes a ContinueEffectOperation in the order StackItemId, EffectIndex, Progress, Id,
        /// CauseId, BatchId. It is used only when no custom converter replaced the metadata.
        /// </summary>
        private void ContinueEffectOperationSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.ContinueEffectOperation value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The two int fields need no null handling, so each takes a single WriteNumber call.
            writer.WriteNumber(PropName_stack_item_id, value.StackItemId);
            writer.WriteNumber(PropName_effect_index, value.EffectIndex);
            // Progress is written by EffectProgressSerializeHandler into the property just named,
            // producing a nested value.
            writer.WritePropertyName(PropName_progress);
            EffectProgressSerializeHandler(writer, value.Progress);
            writer.WriteNumber(PropName_id, value.Id);
            // As with CommitZoneChangeOperation, a missing CauseId is written as an explicit null,
            // so the property is always present.
            writer.WritePropertyName(PropName_cause_id);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.CauseId, NullableInt32);
            writer.WriteNumber(PropName_batch_id, value.BatchId);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Maps creator argument slots for ContinueEffectOperation: 0 StackItemId, 1 EffectIndex, 2
        /// Progress as constructor arguments, and 3 to 5 as the base members. These positions must
        /// stay in step with the indexes used in the creator lambda in
        /// Create_ContinueEffectOperation.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ContinueEffectOperationCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                // The Name values are matched against the JSON property names when reading, so
                // renaming a property without updating the matching Name here leaves that argument
                // unmatched.
                Name = "StackItemId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                Name = "EffectIndex",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                Name = "Progress",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.EffectProgress),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                // From here on, the entries describe init-only base members, which is why they
                // omit HasDefaultValue and DefaultValue.
                Name = "Id",
                ParameterType = typeof(int),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                // CauseId accepts null, matching the int? cast at args[4] in the creator.
                Name = "CauseId",
                ParameterType = typeof(int?),
                Position = 4,
                IsNullable = true,
                IsMemberInitializer = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues()
            {
                Name = "BatchId",
                ParameterType = typeof(int),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Caches the ContinueStepOperation metadata after the first lookup through Options, in the
        /// same way as the ContinueEffectOperation property.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueStepOperation> ContinueStepOperation
        {
            get => _ContinueStepOperation ?? (_ContinueStepOperation = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueStepOperation>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.ContinueStepOperation)));
        }

        /// <summary>
        /// Produces the metadata for ContinueStepOperation. It follows the same steps as
        /// Create_ContinueEffectOperation, but the constructor takes no arguments.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueStepOperation> Create_ContinueStepOperation(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.ContinueStepOperation> jsonTypeInfo;
            // A converter registered in the options for ContinueStepOperation takes precedence
            // over the metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.ContinueStepOperation>(options, out jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.ContinueStepOperation>
                {
                    // The type has a parameterless constructor, yet ObjectCreator stays null and
                    // the parameterized creator is used. This is because Id, CauseId and BatchId
                    // are init-only and can only be set in the initializer, from args[0], args[1]
                    // and args[2].
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.ContinueStepOperation() { Id = (int)args[0], CauseId = (int?)args[1], BatchId = (int)args[2] },
                    PropertyMetadataInitializer = _ => ContinueStepOperationPropInit(options),
                    ConstructorParameterMetadataInitializer = ContinueStepOperationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.ContinueStepOperation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ContinueStepOperationSerializeHandler
                };

                // The result is built from ContinueStepOperationPropInit,
                // ContinueStepOperationCtorParamInit and ContinueStepOperationSerializeHandler,
                // which are referenced in objectInfo.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.ContinueStepOperation>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            // The context is recorded as the source of this metadata whether it came from a
            // converter or was built above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0618
#pragma warning restore CS0612
