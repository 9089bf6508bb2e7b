#pragma warning disable CS0162
#pragma warning disable SYSLIB1222

namespace MtgAdventure.Core.Rules
{
    using global::MtgAdventure.Core.Content;
    using global::MtgAdventure.Core.Rules.Effects;
    using global::MtgAdventure.Core.Rules.Mana;
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    /// <summary>Source-generated JSON metadata for <see cref="Operation"/> plus dependencies.</summary>
    internal sealed partial class OperationJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> Create_IReadOnlyListInt32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<int>>(options, out JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<int>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListInt32SerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<int>, int>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListInt32SerializeHandler(Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<int>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();

                return;
            }

            writer.WriteStartArray();

            foreach (int element in value)
            {
                writer.WriteNumberValue(element);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>> IReadOnlyListString { get => _IReadOnlyListString ??= (JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<string>)); }

        private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>> Create_IReadOnlyListString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<string>>(options, out JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<string>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListStringSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListStringSerializeHandler(Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<string>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();

                return;
            }

            writer.WriteStartArray();

            foreach (string element in value)
            {
                writer.WriteStringValue(element);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<List<Operation>> ListOperation { get => _ListOperation ??= (JsonTypeInfo<List<Operation>>)Options.GetTypeInfo(typeof(List<Operation>)); }

        private JsonTypeInfo<List<Operation>> Create_ListOperation(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<Operation>>(options, out JsonTypeInfo<List<Operation>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<Operation>> objectInfo = new()
                {
                    ObjectCreator = static () => new List<Operation>(),
                    SerializeHandler = ListOperationSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<Operation>, Operation>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListOperationSerializeHandler(Utf8JsonWriter writer, List<Operation>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();

                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                JsonSerializer.Serialize(writer, value[i], this.Operation);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<int> Int32 { get => _Int32 ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int)); }

        private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<int?> NullableInt32 { get => _NullableInt32 ??= (JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?)); }

        private JsonTypeInfo<int?> Create_NullableInt32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<int?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<int>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<string> String { get => _String ??= (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string)); }

        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Gets the <see cref="JsonSerializerOptions"/> (with defaults) associated with the source generated context.
        /// </summary>
        protected override JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationJsonContext"/> class.
        /// </summary>
        public OperationJsonContext() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationJsonContext"/> class
        /// with the specified <see cref="JsonSerializerOptions"/>.
        /// </summary>
        public OperationJsonContext(JsonSerializerOptions? options)
            : base(options)
        {
        }

        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null!;
            return false;
        }

        private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter != null && converter.CanConvert(type))
                {
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options)!;
                if (converter is null or JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <inheritdoc/>
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? info);
            return info;
        }

        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Content.CardTypes))
            {
                return Create_CardTypes(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.CardMention))
            {
                return Create_CardMention(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.CommitDamageOperation))
            {
                return Create_CommitDamageOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.CommitLifeOperation))
            {
                return Create_CommitLifeOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.CommitZoneChangeOperation))
            {
                return Create_CommitZoneChangeOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ContinueEffectOperation))
            {
                return Create_ContinueEffectOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ContinueStepOperation))
            {
                return Create_ContinueStepOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.CopySource))
            {
                return Create_CopySource(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.CountersOperation))
            {
                return Create_CountersOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.DamageOperation))
            {
                return Create_DamageOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.DamageRedirection))
            {
                return Create_DamageRedirection(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.DrawOperation))
            {
                return Create_DrawOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.EffectProgress))
            {
                return Create_EffectProgress(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Effects.CopyExceptions))
            {
                return Create_CopyExceptions(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Effects.EntryChoiceKind))
            {
                return Create_EntryChoiceKind(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.FinishResolutionOperation))
            {
                return Create_FinishResolutionOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.GameEvent))
            {
                return Create_GameEvent(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.GameEventKind))
            {
                return Create_GameEventKind(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.GivePriorityOperation))
            {
                return Create_GivePriorityOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.LifeOperation))
            {
                return Create_LifeOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Mana.ManaColor))
            {
                return Create_ManaColor(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Mana.ManaColor?))
            {
                return Create_NullableManaColor(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Mana.ManaRestriction))
            {
                return Create_ManaRestriction(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Mana.ManaRider))
            {
                return Create_ManaRider(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Mana.ManaUse))
            {
                return Create_ManaUse(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ManaOperation))
            {
                return Create_ManaOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.MoveOptions))
            {
                return Create_MoveOptions(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.NextStepOperation))
            {
                return Create_NextStepOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.OpeningHandOperation))
            {
                return Create_OpeningHandOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Operation))
            {
                return Create_Operation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.OperationResult))
            {
                return Create_OperationResult(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.PendingDraw))
            {
                return Create_PendingDraw(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ReplacementEffectsOperation))
            {
                return Create_ReplacementEffectsOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ReplacementKey))
            {
                return Create_ReplacementKey(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ReplaceOperation))
            {
                return Create_ReplaceOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ResolveEffectOperation))
            {
                return Create_ResolveEffectOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ResolveTopOperation))
            {
                return Create_ResolveTopOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.TapOperation))
            {
                return Create_TapOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Target))
            {
                return Create_Target(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.UntapOperation))
            {
                return Create_UntapOperation(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Zone))
            {
                return Create_Zone(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.Zone?))
            {
                return Create_NullableZone(options);
            }

            if (type == typeof(global::MtgAdventure.Core.Rules.ZoneChangeOperation))
            {
                return Create_ZoneChangeOperation(options);
            }

            if (type == typeof(global::System.Collections.Generic.Dictionary<int, global::MtgAdventure.Core.Rules.OperationResult>))
            {
                return Create_DictionaryInt32OperationResult(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, int>))
            {
                return Create_IReadOnlyDictionaryStringInt32(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.CardMention>))
            {
                return Create_IReadOnlyListCardMention(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.DamageRedirection>))
            {
                return Create_IReadOnlyListDamageRedirection(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Mana.ManaColor>))
            {
                return Create_IReadOnlyListManaColor(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.ReplacementKey>))
            {
                return Create_IReadOnlyListReplacementKey(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>))
            {
                return Create_IReadOnlyListTarget(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<int>))
            {
                return Create_IReadOnlyListInt32(options);
            }

            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<string>))
            {
                return Create_IReadOnlyListString(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Rules.Operation>))
            {
                return Create_ListOperation(options);
            }

            if (type == typeof(int))
            {
                return Create_Int32(options);
            }

            if (type == typeof(int?))
            {
                return Create_NullableInt32(options);
            }

            if (type == typeof(string))
            {
                return Create_String(options);
            }

            return null;
        }
    }
}
