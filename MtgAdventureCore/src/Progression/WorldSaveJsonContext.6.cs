/*
 * Describes quest records and quest-state records to System.Text.Json so that saved world data can
 * be read and written without reflection-based discovery. QuestDataPropInit supplies the
 * per-member metadata used when reading and writing by property, and QuestDataSerializeHandler
 * writes the same fourteen members directly in a fixed order. The QuestStateData accessor resolves
 * its metadata through the options and keeps the first result. Create_QuestStateData is the
 * builder behind that lookup. It wires a parameterless constructor, deferred property setup and a
 * direct write handler into one JsonTypeInfo tied back to this context.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace MtgAdventure.Core.Progression
{
    internal sealed partial class WorldSaveJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the member metadata for QuestData from the options being configured. Each slot
        /// pairs the C# property name with the shorter snake-case JSON name, for example
        /// GiverTownId with "giver" and TargetTownId with "target_town". It also supplies static
        /// getter and setter lambdas, so values are read and written without reflection. The
        /// serializer calls this lazily through a PropertyMetadataInitializer rather than at
        /// context creation.
        /// </summary>
        private static JsonPropertyInfo[] QuestDataPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled in below. Adding a member to
            // QuestData means growing this array and appending a new index, or an index write will
            // throw.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[14];

            // Converter and NumberHandling are left null, so the int uses whatever converter and
            // number rules the options supply. IgnoreCondition null means the options' default
            // ignore policy applies to this member.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).Id,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), Array.Empty<Type>(), null),
            };
            // CreatePropertyInfo binds the values to these options; the array position is the
            // order in which members are listed in the type's metadata.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).Kind,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).Kind = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Kind",
                JsonPropertyName = "kind",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("Kind", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };
            // Marking both directions as non-nullable records that Kind is declared as a
            // non-nullable string. When the options respect nullable annotations, a null Kind is
            // rejected on write and a JSON null is rejected on read. Otherwise these flags have no
            // effect.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).GiverTownId,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).GiverTownId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GiverTownId",
                JsonPropertyName = "giver",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("GiverTownId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), Array.Empty<Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).Difficulty,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).Difficulty = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Difficulty",
                JsonPropertyName = "difficulty",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("Difficulty", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // TargetTownId is an int?, so a quest without a target town round-trips as JSON null
            // instead of a number. The int? members are TargetTownId, DungeonId and
            // ExpiryTicksLeft, and none of them receives the non-nullable flags that the string
            // members get.
            var info4 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).TargetTownId,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).TargetTownId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TargetTownId",
                JsonPropertyName = "target_town",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("TargetTownId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).MonsterId,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).MonsterId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MonsterId",
                JsonPropertyName = "monster",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("MonsterId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            // Lair holds a nested TileData object, so its value is written and read through
            // TileData's own metadata from the options rather than a primitive converter.
            var info6 = new JsonPropertyInfoValues<global::MtgAdventure.Core.Quests.TileData>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).Lair,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).Lair = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Lair",
                JsonPropertyName = "lair",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("Lair", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Quests.TileData), Array.Empty<Type>(), null),
            };
            // No nullability flags are set on Lair after creation, unlike the string members.
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            var info7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).WantedCardId,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).WantedCardId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "WantedCardId",
                JsonPropertyName = "wanted_card",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("WantedCardId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            var info8 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).DungeonId,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).DungeonId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DungeonId",
                JsonPropertyName = "dungeon",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("DungeonId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            var info9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).Color,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).Color = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Color",
                JsonPropertyName = "color",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("Color", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;

            // Required and Progress are plain ints with no range enforced here. Whether Progress
            // may exceed Required is up to the quest logic, not to serialization.
            var info10 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).Required,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).Required = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Required",
                JsonPropertyName = "required",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("Required", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), Array.Empty<Type>(), null),
            };
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);

            var info11 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).Progress,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).Progress = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Progress",
                JsonPropertyName = "progress",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("Progress", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), Array.Empty<Type>(), null),
            };
            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, info11);

            // TicksLeft is a non-nullable int, so it is always written as a number.
            // ExpiryTicksLeft, the next entry, may be null.
            var info12 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).TicksLeft,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).TicksLeft = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TicksLeft",
                JsonPropertyName = "ticks_left",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("TicksLeft", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), Array.Empty<Type>(), null),
            };
            properties[12] = JsonMetadataServices.CreatePropertyInfo(options, info12);

            // Last of the fourteen entries; it must stay at index 13 to match the array size set
            // above.
            var info13 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestData)obj).ExpiryTicksLeft,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestData)obj).ExpiryTicksLeft = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExpiryTicksLeft",
                JsonPropertyName = "expiry_ticks_left",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestData).GetProperty("ExpiryTicksLeft", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[13] = JsonMetadataServices.CreatePropertyInfo(options, info13);

            // The returned array is what the serializer uses to match incoming JSON names to
            // setters when reading a QuestData object.
            return properties;
        }

        /// <summary>
        /// Direct write path for QuestData. The serializer may use it instead of walking the
        /// property metadata, so its output must stay in step with QuestDataPropInit. A member
        /// added there but not here would be missing from saves produced by this path.
        /// </summary>
        private void QuestDataSerializeHandler(Utf8JsonWriter writer, global::MtgAdventure.Core.Quests.QuestData? value)
        {
            // A null quest becomes the JSON literal null rather than an empty object, so a reader
            // sees null back in that position.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Members are written in the same order as the metadata array. Property names come
            // from the prebuilt PropName_ values, so the JSON names here must match the
            // JsonPropertyName strings above.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            // Utf8JsonWriter writes a JSON null when the string passed in is null, so a null Kind
            // still produces "kind": null here. This path skips the non-nullable check that the
            // metadata describes.
            writer.WriteString(PropName_kind, value.Kind);
            writer.WriteNumber(PropName_giver, value.GiverTownId);
            writer.WriteString(PropName_difficulty, value.Difficulty);

            // Nullable ints are routed through the NullableInt32 type info so that a missing value
            // becomes null. For example, TargetTownId = null gives "target_town": null, and
            // TargetTownId = 5 gives "target_town": 5.
            writer.WritePropertyName(PropName_target_town);
            JsonSerializer.Serialize(writer, value.TargetTownId, NullableInt32);
            writer.WriteString(PropName_monster, value.MonsterId);

            // The property name is written first, then TileDataSerializeHandler writes the value
            // directly into the same writer. This keeps the nested tile on the direct path instead
            // of going back through JsonSerializer.
            writer.WritePropertyName(PropName_lair);
            TileDataSerializeHandler(writer, value.Lair);
            writer.WriteString(PropName_wanted_card, value.WantedCardId);

            // DungeonId follows the same nullable-int route as target_town, so a quest without a
            // dungeon writes "dungeon": null.
            writer.WritePropertyName(PropName_dungeon);
            JsonSerializer.Serialize(writer, value.DungeonId, NullableInt32);
            writer.WriteString(PropName_color, value.Color);
            writer.WriteNumber(PropName_required, value.Required);
            writer.WriteNumber(PropName_progress, value.Progress);
            writer.WriteNumber(PropName_ticks_left, value.TicksLeft);

            // expiry_ticks_left is the last member written. Putting a new member after
            // WriteEndObject would place it outside the quest object.
            writer.WritePropertyName(PropName_expiry_ticks_left);
            JsonSerializer.Serialize(writer, value.ExpiryTicksLeft, NullableInt32);
            // Closes the object opened by WriteStartObject; each start must be matched by one end
            // or the writer's state is left invalid.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Typed access to QuestStateData metadata. The first read asks the options to resolve the
        /// type, which can reach Create_QuestStateData through this context. The cast result is
        /// then kept in _QuestStateData, so later reads reuse the same instance.
        /// </summary>
        public JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestStateData> QuestStateData
        {
            // The ??= only assigns when the cached field is null, so the resolve-and-cast happens
            // on first use. The cast assumes the options return a JsonTypeInfo for exactly
            // QuestStateData.
            get => _QuestStateData ??= (JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestStateData>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Quests.QuestStateData));
        }

        /// <summary>
        /// Produces QuestStateData metadata for the given options. It either defers to a converter
        /// registered on those options or describes the type as an object built with its
        /// parameterless constructor.
        /// </summary>
        private JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestStateData> Create_QuestStateData(JsonSerializerOptions options)
        {
            // When the options carry a custom converter for QuestStateData, that path supplies
            // jsonTypeInfo and the object description below is skipped entirely. The runtime
            // converter then takes precedence over the members listed in this context.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Quests.QuestStateData>(options, out JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestStateData> jsonTypeInfo))
            {
                // ObjectWithParameterizedConstructorCreator and
                // ConstructorParameterMetadataInitializer are null, so reading always creates the
                // object first and then assigns members through setters.
                var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Quests.QuestStateData>
                {
                    // Deserialization needs a public-or-internal parameterless constructor. A
                    // QuestStateData without one would fail here on read.
                    ObjectCreator = () => new global::MtgAdventure.Core.Quests.QuestStateData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QuestStateDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestStateData).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Array.Empty<Type>(), null),
                    SerializeHandler = QuestStateDataSerializeHandler
                };

                // The object info is created against the same options passed in. The property
                // initializer captures those options, so members are described with the same
                // settings as the type.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Quests.QuestStateData>(options, objectInfo);
                // Null number handling means the options' setting applies, for example whether
                // numbers may be read from quoted strings.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both branches reach this point, so the converter-backed metadata and the object
            // metadata are both marked as coming from this context. Callers can then tell which
            // resolver produced them.
            jsonTypeInfo.OriginatingResolver = this;
            // The returned metadata is what the QuestStateData accessor stores in its cache on
            // first resolution through the options.
            return jsonTypeInfo;
        }
    }
}
