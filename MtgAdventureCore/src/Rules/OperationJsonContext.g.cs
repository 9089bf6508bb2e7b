#nullable enable

namespace MtgAdventure.Core.Rules
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    internal sealed partial class OperationJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static JsonPropertyInfo[] DrawOperationPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[4];
            var info0 = new JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.PendingDraw>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.DrawOperation),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.DrawOperation)obj).Draw,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Draw",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.DrawOperation).GetProperty("Draw", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Rules.PendingDraw), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            var info1 = new JsonPropertyInfoValues<int>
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
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new JsonPropertyInfoValues<int?>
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
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("CauseId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new JsonPropertyInfoValues<int>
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
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("BatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            return properties;
        }

        private void DrawOperationSerializeHandler(Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.DrawOperation? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_draw);
            PendingDrawSerializeHandler(writer, value.Draw);
            writer.WriteNumber(PropName_id, value.Id);
            writer.WritePropertyName(PropName_cause_id);
            JsonSerializer.Serialize(writer, value.CauseId, NullableInt32);
            writer.WriteNumber(PropName_batch_id, value.BatchId);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] DrawOperationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Draw",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.PendingDraw),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Id",
                ParameterType = typeof(int),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "CauseId",
                ParameterType = typeof(int?),
                Position = 2,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "BatchId",
                ParameterType = typeof(int),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        public JsonTypeInfo<global::MtgAdventure.Core.Rules.EffectProgress> EffectProgress => _EffectProgress ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.EffectProgress>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.EffectProgress));

        private JsonTypeInfo<global::MtgAdventure.Core.Rules.EffectProgress> Create_EffectProgress(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.EffectProgress>(options, out JsonTypeInfo<global::MtgAdventure.Core.Rules.EffectProgress> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Rules.EffectProgress>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.EffectProgress((int)args[0], (global::System.Collections.Generic.IReadOnlyList<int>)args[1]!, (global::System.Collections.Generic.IReadOnlyList<int>)args[2]!),
                    PropertyMetadataInitializer = _ => EffectProgressPropInit(options),
                    ConstructorParameterMetadataInitializer = EffectProgressCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.EffectProgress).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(int), typeof(global::System.Collections.Generic.IReadOnlyList<int>), typeof(global::System.Collections.Generic.IReadOnlyList<int>) }, null),
                    SerializeHandler = EffectProgressSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.EffectProgress>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] EffectProgressPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.EffectProgress),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.EffectProgress)obj).Step,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Step",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.EffectProgress).GetProperty("Step", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.EffectProgress),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.EffectProgress)obj).Values,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Values",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.EffectProgress).GetProperty("Values", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.EffectProgress),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.EffectProgress)obj).Answers,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Answers",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.EffectProgress).GetProperty("Answers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            return properties;
        }

        private void EffectProgressSerializeHandler(Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.EffectProgress? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_step, value.Step);
            writer.WritePropertyName(PropName_values);
            IReadOnlyListInt32SerializeHandler(writer, value.Values);
            writer.WritePropertyName(PropName_answers);
            IReadOnlyListInt32SerializeHandler(writer, value.Answers);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] EffectProgressCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Step",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Values",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<int>),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Answers",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<int>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        public JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.CopyExceptions> CopyExceptions => _CopyExceptions ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.CopyExceptions>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions));

        private JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.CopyExceptions> Create_CopyExceptions(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Effects.CopyExceptions>(options, out JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.CopyExceptions> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Effects.CopyExceptions>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Effects.CopyExceptions((bool)args[0], (global::System.Collections.Generic.IReadOnlyList<string>)args[1]!, (global::System.Collections.Generic.IReadOnlyList<string>)args[2]!),
                    PropertyMetadataInitializer = _ => CopyExceptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = CopyExceptionsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(bool), typeof(global::System.Collections.Generic.IReadOnlyList<string>), typeof(global::System.Collections.Generic.IReadOnlyList<string>) }, null),
                    SerializeHandler = CopyExceptionsSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Effects.CopyExceptions>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] CopyExceptionsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Effects.CopyExceptions)obj).KeepsName,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "KeepsName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions).GetProperty("KeepsName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Effects.CopyExceptions)obj).Supertypes,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Supertypes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions).GetProperty("Supertypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<string>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Effects.CopyExceptions)obj).GrantedNames,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GrantedNames",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions).GetProperty("GrantedNames", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<string>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            return properties;
        }

        private void CopyExceptionsSerializeHandler(Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Effects.CopyExceptions? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteBoolean(PropName_keeps_name, value.KeepsName);
            writer.WritePropertyName(PropName_supertypes);
            IReadOnlyListStringSerializeHandler(writer, value.Supertypes);
            writer.WritePropertyName(PropName_granted_names);
            IReadOnlyListStringSerializeHandler(writer, value.GrantedNames);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] CopyExceptionsCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "KeepsName",
                ParameterType = typeof(bool),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Supertypes",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "GrantedNames",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        public JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind> EntryChoiceKind => _EntryChoiceKind ??= (JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind));
    }
}
#nullable restore
