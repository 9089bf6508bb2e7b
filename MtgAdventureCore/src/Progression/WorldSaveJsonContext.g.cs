namespace MtgAdventure.Core.Progression
{
    using global::MtgAdventure.Core.Quests;
    using global::MtgAdventure.Core.Sites;
    using global::System;
    using global::System.Buffers;
    using global::System.Buffers.Text;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;

    #nullable disable annotations // Disable nullability warnings inside generated code.

    internal sealed partial class WorldSaveJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QuestStateDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).NextId,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).NextId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NextId",
                JsonPropertyName = "next_id",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestStateData).GetProperty("NextId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuestData>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).Offers,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).Offers = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Offers",
                JsonPropertyName = "offers",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestStateData).GetProperty("Offers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuestData>), global::System.Type.EmptyTypes, null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuestData>>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuarryData>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).Quarries,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).Quarries = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Quarries",
                JsonPropertyName = "quarries",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestStateData).GetProperty("Quarries", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuarryData>), global::System.Type.EmptyTypes, null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuarryData>>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuestData>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestStateData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).Wanted,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.QuestStateData)obj).Wanted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Wanted",
                JsonPropertyName = "wanted",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestStateData).GetProperty("Wanted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuestData>), global::System.Type.EmptyTypes, null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::MtgAdventure.Core.Quests.QuestData>>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            return properties;
        }

        private void QuestStateDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Quests.QuestStateData? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_next_id, value.NextId);
            writer.WritePropertyName(PropName_offers);
            ListQuestDataSerializeHandler(writer, value.Offers);
            writer.WritePropertyName(PropName_quarries);
            ListQuarryDataSerializeHandler(writer, value.Quarries);
            writer.WritePropertyName(PropName_wanted);
            ListQuestDataSerializeHandler(writer, value.Wanted);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The defined type info for <see cref="global::MtgAdventure.Core.Quests.TileData"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Quests.TileData> TileData => _TileData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Quests.TileData>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Quests.TileData));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Quests.TileData> Create_TileData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Quests.TileData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Quests.TileData> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Quests.TileData>
                {
                    ObjectCreator = static () => new global::MtgAdventure.Core.Quests.TileData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => TileDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.TileData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = TileDataSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Quests.TileData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] TileDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.TileData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.TileData)obj).X,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.TileData)obj).X = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "X",
                JsonPropertyName = "x",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.TileData).GetProperty("X", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.TileData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.TileData)obj).Y,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Quests.TileData)obj).Y = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Y",
                JsonPropertyName = "y",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.TileData).GetProperty("Y", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            return properties;
        }

        private void TileDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Quests.TileData? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_x, value.X);
            writer.WriteNumber(PropName_y, value.Y);
            writer.WriteEndObject();
        }
        /// <summary>
        /// The defined type info for <see cref="global::MtgAdventure.Core.Sites.SiteData"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Sites.SiteData> SiteData => _SiteData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Sites.SiteData>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Sites.SiteData));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Sites.SiteData> Create_SiteData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Sites.SiteData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Sites.SiteData> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Sites.SiteData>
                {
                    ObjectCreator = static () => new global::MtgAdventure.Core.Sites.SiteData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SiteDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Sites.SiteData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = SiteDataSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Sites.SiteData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
