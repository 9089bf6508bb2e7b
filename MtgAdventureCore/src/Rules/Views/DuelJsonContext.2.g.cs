#nullable enable annotations

namespace MtgAdventure.Core.Rules.Views
{
    internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone> Create_Zone(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Zone>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Zone),
                    new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Zone>(),
                    options, true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Zone>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone?> NullableZone
        {
            get => _NullableZone ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone?>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Zone?));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone?> Create_NullableZone(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<global::MtgAdventure.Core.Rules.Zone>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone?> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::MtgAdventure.Core.Rules.Zone>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Zone?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<int, int>> IReadOnlyDictionaryInt32Int32
        {
            get => _IReadOnlyDictionaryInt32Int32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<int, int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyDictionary<int, int>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<int, int>> Create_IReadOnlyDictionaryInt32Int32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyDictionary<int, int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<int, int>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<int, int>> collectionInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<int, int>(),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIReadOnlyDictionaryInfo<global::System.Collections.Generic.IReadOnlyDictionary<int, int>, int, int>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, int>> IReadOnlyDictionaryStringInt32
        {
            get => _IReadOnlyDictionaryStringInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, int>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, int>> Create_IReadOnlyDictionaryStringInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyDictionary<string, int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, int>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<string, int>> collectionInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, int>(),
                    SerializeHandler = IReadOnlyDictionaryStringInt32SerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIReadOnlyDictionaryInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, int>, string, int>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyDictionaryStringInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyDictionary<string, int>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (global::System.Collections.Generic.KeyValuePair<string, int> pair in value)
            {
                writer.WriteNumber(pair.Key, pair.Value);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<bool>> IReadOnlyListBoolean
        {
            get => _IReadOnlyListBoolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<bool>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<bool>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<bool>> Create_IReadOnlyListBoolean(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<bool>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<bool>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<bool>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListBooleanSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<bool>, bool>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListBooleanSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<bool>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (bool elementValue in value)
            {
                writer.WriteBooleanValue(elementValue);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>> IReadOnlyListCardMention
        {
            get => _IReadOnlyListCardMention ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>> Create_IReadOnlyListCardMention(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListCardMentionSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>, global::MtgAdventure.Core.Rules.Views.CardMention>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListCardMentionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.Views.CardMention elementValue in value)
            {
                CardMentionSerializeHandler(writer, elementValue);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>> IReadOnlyListCreatureStats
        {
            get => _IReadOnlyListCreatureStats ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>> Create_IReadOnlyListCreatureStats(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListCreatureStatsSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>, global::MtgAdventure.Core.Rules.Views.CreatureStats>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListCreatureStatsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.Views.CreatureStats elementValue in value)
            {
                CreatureStatsSerializeHandler(writer, elementValue);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>> IReadOnlyListEffectKind
        {
            get => _IReadOnlyListEffectKind ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>> Create_IReadOnlyListEffectKind(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListEffectKindSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>, global::MtgAdventure.Core.Rules.Effects.EffectKind>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListEffectKindSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.Effects.EffectKind elementValue in value)
            {
                global::System.Text.Json.JsonSerializer.Serialize(writer, elementValue, EffectKind);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>> IReadOnlyListGameEvent
        {
            get => _IReadOnlyListGameEvent ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>> Create_IReadOnlyListGameEvent(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListGameEventSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>, global::MtgAdventure.Core.Rules.GameEvent>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListGameEventSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.GameEvent elementValue in value)
            {
                GameEventSerializeHandler(writer, elementValue);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>> IReadOnlyListRuleKind
        {
            get => _IReadOnlyListRuleKind ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>> Create_IReadOnlyListRuleKind(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListRuleKindSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>, global::MtgAdventure.Core.Rules.RuleKind>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListRuleKindSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.RuleKind>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.RuleKind elementValue in value)
            {
                global::System.Text.Json.JsonSerializer.Serialize(writer, elementValue, RuleKind);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>> IReadOnlyListNullableTarget
        {
            get => _IReadOnlyListNullableTarget ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>> Create_IReadOnlyListNullableTarget(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListNullableTargetSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>, global::MtgAdventure.Core.Rules.Target?>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListNullableTargetSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.Target? elementValue in value)
            {
                global::System.Text.Json.JsonSerializer.Serialize(writer, elementValue, NullableTarget);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>> IReadOnlyListTarget
        {
            get => _IReadOnlyListTarget ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>> Create_IReadOnlyListTarget(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListTargetSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>, global::MtgAdventure.Core.Rules.Target>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListTargetSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.Target elementValue in value)
            {
                TargetSerializeHandler(writer, elementValue);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>> IReadOnlyListAbilityView
        {
            get => _IReadOnlyListAbilityView ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>> Create_IReadOnlyListAbilityView(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListAbilityViewSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>, global::MtgAdventure.Core.Rules.Views.AbilityView>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void IReadOnlyListAbilityViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::MtgAdventure.Core.Rules.Views.AbilityView elementValue in value)
            {
                AbilityViewSerializeHandler(writer, elementValue);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ActionView>> IReadOnlyListActionView
        {
            get => _IReadOnlyListActionView ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ActionView>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ActionView>));
        }

    }
}
#nullable restore
