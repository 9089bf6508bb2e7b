#pragma warning disable CS8618, CS8765

namespace MtgAdventure.Core.Progression
{
    internal sealed partial class WorldSaveJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the four property descriptors for SiteStateData. Each one pairs a CLR property
        /// with its snake_case JSON name and with static getter and setter lambdas that cast the
        /// untyped object back to SiteStateData. The array order (NextId, Sites, Respawns,
        /// Blessings) is the order the metadata lists the properties in.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SiteStateDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size is fixed at four, one slot per serialized property. Adding a property to
            // SiteStateData means growing this array, adding a descriptor, and adding a matching
            // write in SiteStateDataSerializeHandler.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];
            // NextId is an int, a value type, so unlike the three collection properties below it
            // needs no IsGetNullable or IsSetNullable setting.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Sites.SiteStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).NextId,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).NextId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NextId",
                JsonPropertyName = "next_id",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Sites.SiteStateData).GetProperty("NextId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), [], null)
            };
            // CreatePropertyInfo turns the plain value bag into a live JsonPropertyInfo bound to
            // these options. Any naming policy in the options is not applied, because
            // JsonPropertyName is already set explicitly.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Sites is a List of SiteData, and its element handling is resolved through the
            // options when this descriptor is used.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::MtgAdventure.Core.Sites.SiteData>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Sites.SiteStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).Sites,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).Sites = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Sites",
                JsonPropertyName = "sites",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Sites.SiteStateData).GetProperty("Sites", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Sites.SiteData>), [], null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Marking the getter and setter as non-nullable makes the serializer treat a null
            // Sites as an error on write or read. This only takes effect when the options enable
            // RespectNullableAnnotations; otherwise null passes through.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            // Respawns follows the same pattern as Sites, as a non-nullable List of
            // SiteRespawnData.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::MtgAdventure.Core.Sites.SiteRespawnData>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Sites.SiteStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).Respawns,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).Respawns = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Respawns",
                JsonPropertyName = "respawns",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Sites.SiteStateData).GetProperty("Respawns", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Sites.SiteRespawnData>), [], null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // The same nullability rule as Sites applies: with RespectNullableAnnotations on, a
            // JSON null for "respawns" is rejected on read.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            // Blessings maps string keys to int counts and is written as a JSON object whose keys
            // are the dictionary keys.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Sites.SiteStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).Blessings,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Sites.SiteStateData)obj).Blessings = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Blessings",
                JsonPropertyName = "blessings",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Sites.SiteStateData).GetProperty("Blessings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.Dictionary<string, int>), [], null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // Again non-nullable in both directions, so with the strict option a save with
            // "blessings": null fails to load instead of leaving the property null.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            // The caller takes ownership of the array. Slot indices 0 to 3 must match the order
            // the descriptors were filled in.
            return properties;
        }
        /// <summary>
        /// Writes a SiteStateData directly, without going through the property descriptors, always
        /// in the order next_id, sites, respawns, blessings. This order must stay in step with the
        /// descriptors so both paths produce the same document.
        /// </summary>
        private void SiteStateDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Sites.SiteStateData value)
        {
            // A null SiteStateData becomes the JSON literal null rather than an empty object, so
            // readers must accept null where a site-state object is expected.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // The PropName_ fields hold pre-encoded property names, so the key is not re-escaped
            // on every write. WriteNumber emits the key and the int value in one call, for example
            // "next_id":7.
            writer.WriteNumber(PropName_next_id, ((global::MtgAdventure.Core.Sites.SiteStateData)value).NextId);
            writer.WritePropertyName(PropName_sites);
            // Only the name is written here, and the nested handler writes the value. A null Sites
            // therefore becomes "sites":null even though the property is declared non-nullable.
            ListSiteDataSerializeHandler(writer, ((global::MtgAdventure.Core.Sites.SiteStateData)value).Sites);
            writer.WritePropertyName(PropName_respawns);
            ListSiteRespawnDataSerializeHandler(writer, ((global::MtgAdventure.Core.Sites.SiteStateData)value).Respawns);
            writer.WritePropertyName(PropName_blessings);
            // Blessings containing "a"→3 and "b"→5 come out as "blessings":{"a":3,"b":5}, and then
            // the object is closed.
            DictionaryStringInt32SerializeHandler(writer, ((global::MtgAdventure.Core.Sites.SiteStateData)value).Blessings);
            writer.WriteEndObject();
        }
        /// <summary>
        /// The metadata is resolved once through Options, which routes back to this context, and
        /// stored in the backing field. The cast requires the resolver to return metadata for
        /// exactly this dictionary type. Two threads reaching it first may each resolve, and one
        /// result overwrites the other.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>> DictionaryStringCharacterData
        {
            get => _DictionaryStringCharacterData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>));
        }
        /// <summary>
        /// Produces the metadata for a string-keyed map of CharacterData, reusing a converter
        /// registered at runtime when there is one.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>> Create_DictionaryStringCharacterData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options contain a custom converter for this exact dictionary type, that
            // converter's metadata is used unchanged, and the ObjectCreator and SerializeHandler
            // below are skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>>()
                {
                    // ObjectCreator is what deserialization calls to get an empty dictionary
                    // before filling it key by key.
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>(),
                    SerializeHandler = DictionaryStringCharacterDataSerializeHandler
                };
                // CreateDictionaryInfo ties the dictionary type to its string key and
                // CharacterData value. The SerializeHandler above gives it a direct write path.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData>, string, global::MtgAdventure.Core.Progression.CharacterData>(options, info);
                // A null NumberHandling means the options-wide number handling applies to this
                // type.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, including when a runtime converter was found, so the returned
            // metadata is recorded as coming from this resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes the map as one JSON object with one property per entry. A null map writes null.
        /// </summary>
        private void DictionaryStringCharacterDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.CharacterData> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Entries come out in the dictionary's enumeration order, which is not guaranteed to
            // be insertion order after removals, so two saves of equal maps may differ in key
            // order.
            foreach (var entry in value)
            {
                // The key is written verbatim as the property name and escaped by the writer as
                // needed. No naming policy is applied to dictionary keys on this path.
                writer.WritePropertyName(entry.Key);
                CharacterDataSerializeHandler(writer, entry.Value);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// This is the cached metadata accessor for the string-to-PlanData map, and it works the
        /// same way as the character map accessor.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>> DictionaryStringPlanData
        {
            get => _DictionaryStringPlanData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>> Create_DictionaryStringPlanData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered for this dictionary type in the options takes precedence over
            // the metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>(),
                    SerializeHandler = DictionaryStringPlanDataSerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData>, string, global::MtgAdventure.Core.Progression.PlanData>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes each plan under its key by passing the value to PlanDataSerializeHandler. The
        /// outer null check covers only the map itself.
        /// </summary>
        private void DictionaryStringPlanDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.PlanData> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (var entry in value)
            {
                writer.WritePropertyName(entry.Key);
                PlanDataSerializeHandler(writer, entry.Value);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// This is the cached metadata accessor for the string-to-ShopPurchasesData map.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>> DictionaryStringShopPurchasesData
        {
            get => _DictionaryStringShopPurchasesData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>> Create_DictionaryStringShopPurchasesData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // As with the other maps, a runtime converter found in the options replaces the direct
            // handler.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>(),
                    SerializeHandler = DictionaryStringShopPurchasesDataSerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData>, string, global::MtgAdventure.Core.Progression.ShopPurchasesData>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes shop purchase records keyed by string, one nested object per entry, produced by
        /// ShopPurchasesDataSerializeHandler.
        /// </summary>
        private void DictionaryStringShopPurchasesDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.Dictionary<string, global::MtgAdventure.Core.Progression.ShopPurchasesData> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (var entry in value)
            {
                writer.WritePropertyName(entry.Key);
                ShopPurchasesDataSerializeHandler(writer, entry.Value);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// This is the cached metadata accessor for a map from string keys to lists of ulong.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>> DictionaryStringListUInt64
        {
            get => _DictionaryStringListUInt64 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>> Create_DictionaryStringListUInt64(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter for this dictionary type, if present, is returned instead of the
            // built metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>(),
                    SerializeHandler = DictionaryStringListUInt64SerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>>, string, global::System.Collections.Generic.List<ulong>>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Each key maps to a JSON array produced by ListUInt64SerializeHandler, so an entry "k"
        /// holding 1 and 2 is written as "k":[1,2].
        /// </summary>
        private void DictionaryStringListUInt64SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<ulong>> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (var entry in value)
            {
                writer.WritePropertyName(entry.Key);
                ListUInt64SerializeHandler(writer, entry.Value);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// This is the cached metadata accessor for the string-to-int map, which is the type
        /// Blessings uses.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, int>> DictionaryStringInt32
        {
            get => _DictionaryStringInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, int>));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, int>> Create_DictionaryStringInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If a converter for this dictionary type is registered at runtime, the SiteStateData
            // fast path still calls DictionaryStringInt32SerializeHandler directly, while
            // metadata-based serialization of the type uses that converter.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, int>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, int>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, int>(),
                    SerializeHandler = DictionaryStringInt32SerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, int>, string, int>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes the map as an object of numeric properties. A null map writes null, as in the
        /// other handlers.
        /// </summary>
        private void DictionaryStringInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.Dictionary<string, int> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (var entry in value)
            {
                // WriteNumber writes the key and value together. An entry "x"→-4 becomes "x":-4,
                // and int values need no range check.
                writer.WriteNumber(entry.Key, entry.Value);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// This is the cached metadata accessor for the string-to-string map.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>> DictionaryStringString
        {
            get => _DictionaryStringString ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, string>));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>> Create_DictionaryStringString(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter for this type, if present, takes over both reading and writing.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, string>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, string>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, string>(),
                    SerializeHandler = DictionaryStringStringSerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, string>, string, string>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes the map as an object of string properties, in dictionary enumeration order.
        /// </summary>
        private void DictionaryStringStringSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.Dictionary<string, string> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (var entry in value)
            {
                // WriteString escapes the value, and a null value is written as the JSON literal
                // null under its key rather than being skipped.
                writer.WriteString(entry.Key, entry.Value);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// This is the cached metadata accessor for the list of SiegeSaveData.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>> ListSiegeSaveData
        {
            get => _ListSiegeSaveData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>> Create_ListSiegeSaveData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A custom converter for this list type in the options wins over the list metadata
            // built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>(),
                    SerializeHandler = ListSiegeSaveDataSerializeHandler
                };
                // CreateListInfo describes an ordered collection, so deserialization creates an
                // empty list through ObjectCreator and appends elements in document order.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData>, global::MtgAdventure.Core.Campaign.SiegeSaveData>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes the sieges as a JSON array in list order. A null list writes null, and an empty
        /// list writes [].
        /// </summary>
        private void ListSiegeSaveDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::MtgAdventure.Core.Campaign.SiegeSaveData> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            // An indexed loop over Count is used instead of foreach. Changing the list while it is
            // being written is not detected here the way foreach would detect it.
            for (int i = 0; i < value.Count; i++)
            {
                SiegeSaveDataSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// This is the cached metadata accessor for the list of DungeonData.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>> ListDungeonData
        {
            get => _ListDungeonData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>> Create_ListDungeonData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter registered for this list type replaces the built metadata when
            // present.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>>(options, out var jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>(),
                    SerializeHandler = ListDungeonDataSerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData>, global::MtgAdventure.Core.Dungeons.DungeonData>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes dungeons as a JSON array, one element per entry, each produced by
        /// DungeonDataSerializeHandler.
        /// </summary>
        private void ListDungeonDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::MtgAdventure.Core.Dungeons.DungeonData> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            // Elements are written by index from 0 to Count minus 1, so the array order in the
            // save matches the list order exactly.
            for (int i = 0; i < value.Count; i++)
            {
                DungeonDataSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
    }
}
#pragma warning restore CS8618, CS8765
