/*
 * Supplies precomputed System.Text.Json metadata for PositionData and PresenceData. For
 * PositionData it describes the X and Y properties under the JSON names "x" and "y", and a
 * handwritten serialize handler writes the same two names directly. For PresenceData a public
 * property fetches the type info through Options and caches it, while Create_PresenceData builds
 * that metadata. It prefers a converter registered on the options at run time and otherwise uses a
 * parameterless constructor and lazily built property descriptors.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace MtgAdventure.Core.Progression
{
    internal sealed partial class WorldSaveJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the X and Y descriptors in that order. The JSON names are lowercase, so
        /// {"x":1.5,"y":-2} sets X to 1.5 and Y to -2. A null Converter leaves the double converter
        /// choice to the options.
        /// </summary>
        private static JsonPropertyInfo[] PositionDataPropInit(JsonSerializerOptions options)
        {
            return
            [
                JsonMetadataServices.CreatePropertyInfo<double>(options, new JsonPropertyInfoValues<double>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(PositionData),
                    Converter = null,
                    Getter = static obj => ((PositionData)obj).X,
                    Setter = static (obj, value) => ((PositionData)obj).X = value,
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "X",
                    JsonPropertyName = "x",
                    AttributeProviderFactory = static () => typeof(PositionData).GetProperty("X", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(double), [], null)
                }),
                JsonMetadataServices.CreatePropertyInfo<double>(options, new JsonPropertyInfoValues<double>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(PositionData),
                    Converter = null,
                    Getter = static obj => ((PositionData)obj).Y,
                    Setter = static (obj, value) => ((PositionData)obj).Y = value,
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "Y",
                    JsonPropertyName = "y",
                    AttributeProviderFactory = static () => typeof(PositionData).GetProperty("Y", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(double), [], null)
                })
            ];
        }

        /// <summary>
        /// Writes the object without going through the descriptors, so PropName_x and PropName_y
        /// must keep matching the JSON names given in PositionDataPropInit or written and read
        /// documents would disagree.
        /// </summary>
        private void PositionDataSerializeHandler(Utf8JsonWriter writer, PositionData value)
        {
            // A null instance becomes the JSON literal null rather than an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // Utf8JsonWriter.WriteNumber throws for NaN or infinite doubles, so such coordinates
            // cannot be saved this way.
            writer.WriteNumber(PropName_x, value.X);
            writer.WriteNumber(PropName_y, value.Y);
            writer.WriteEndObject();
        }

        public JsonTypeInfo<PresenceData> PresenceData
        {
            // Stores the first lookup result so later reads skip the resolver call.
            get => _PresenceData ?? (_PresenceData = (JsonTypeInfo<PresenceData>)Options.GetTypeInfo(typeof(PresenceData)));
        }

        private JsonTypeInfo<PresenceData> Create_PresenceData(JsonSerializerOptions options)
        {
            // If the options carry a converter for PresenceData, its type info is used and the
            // generated object metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<PresenceData>(options, out JsonTypeInfo<PresenceData> jsonTypeInfo))
            {
                // Properties are built only when first needed, through a delegate that captures
                // options.
                JsonObjectInfoValues<PresenceData> objectInfo = new()
                {
                    ObjectCreator = static () => new PresenceData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PresenceDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(PresenceData).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, [], null),
                    SerializeHandler = PresenceDataSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Null leaves number handling to the options instead of overriding it per type.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both paths so the type info records this context as the resolver that
            // produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
