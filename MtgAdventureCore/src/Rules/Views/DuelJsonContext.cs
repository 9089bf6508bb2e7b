/*
 * Builds the System.Text.Json contracts that this serializer context hands out for CardMention,
 * CardNameRule, ChoicePurpose and CreatureStats. Each Create_ method first checks whether the
 * options carry a converter for the type. If not, it assembles the contract from three pieces: a
 * property initializer, a constructor-parameter list and a serialize handler, for objects; or from
 * a string enum converter, for ChoicePurpose. The public properties resolve a contract once
 * through Options.GetTypeInfo and cache it in a backing field. Reading builds each object through
 * its parameterized constructor, because the property setters throw. Writing goes through the
 * handlers, which leave out null strings, zero numbers, false flags and CardTypes.None.
 */
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8604 // Possible null reference argument for parameter
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor.
#pragma warning disable CS9264 // Non-nullable property must contain a non-null value when exiting constructor.
#nullable disable annotations // Nullability of reference types in type of parameter doesn't match implicitly implemented member.

namespace MtgAdventure.Core.Rules.Views
{
    internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Produces the CardMention contract. The contract reads through the five-argument
        /// constructor and writes through CardMentionSerializeHandler, and the method is invoked
        /// with the options the contract will belong to.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardMention> Create_CardMention(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options already hold a converter for CardMention, the contract comes from
            // that converter and the object metadata below is never built, so the handler and
            // initializers are bypassed.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.CardMention>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardMention> jsonTypeInfo))
            {
                // Ties together creation, property metadata, constructor metadata and the fast
                // write path; the pieces must agree on order and types, as the comments below
                // trace.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.CardMention>
                {
                    // A null ObjectCreator means there is no parameterless path, so every read
                    // goes through ObjectWithParameterizedConstructorCreator.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.CardMention((string)args[0], (string)args[1], (string)args[2], (int)args[3], (int)args[4]),
                    PropertyMetadataInitializer = _ => CardMentionPropInit(options),
                    ConstructorParameterMetadataInitializer = CardMentionCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardMention).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(int), typeof(int) }, modifiers: null),
                    SerializeHandler = CardMentionSerializeHandler
                };

                // Turns the collected values into a live contract bound to these options; the
                // initializers run lazily when the serializer first needs properties or
                // parameters.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Views.CardMention>(options, objectInfo);
                // Null leaves number handling to whatever the options specify rather than fixing a
                // per-type policy.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the resolver that produced the contract, on both the converter
            // path and the object path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the five CardMention properties in constructor order. The getters are used
        /// when serializing through the general path. Reads cannot assign through the setters,
        /// because each one throws; values reach a CardMention only as constructor arguments.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CardMentionPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Size must equal the number of infoN blocks below; adding a property to CardMention
            // means growing this array and adding a matching block and constructor parameter.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Metadata for Name, a string read from the instance by a static cast-and-get lambda.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // Marked as a public, non-virtual instance property; the reflection lookup in
                // AttributeProviderFactory uses the same shape to find attributes.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardMention),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardMention)obj).Name,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardMention).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Creates the runtime property info; PropertyName is "Name" and JsonPropertyName is
            // null, so the emitted key follows the options' naming policy.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Flags Name as non-nullable in both directions, so options that respect nullable
            // annotations reject a null read into or written from this property.
            properties[0].IsGetNullable = false;
            // Same non-null rule for the setter side, even though the setter itself only throws.
            properties[0].IsSetNullable = false;

            // Metadata for CardId, a second string property built the same way as Name.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardMention),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardMention)obj).CardId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CardId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardMention).GetProperty("CardId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Index 1 here lines up with Position 1 in CardMentionCtorParamInit and args[1] in the
            // constructor lambda.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // CardId is annotated non-nullable, like Name.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Metadata for PrintingId, the third string property.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardMention),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardMention)obj).PrintingId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PrintingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardMention).GetProperty("PrintingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Index 2 pairs with constructor position 2 and args[2].
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // PrintingId is annotated non-nullable, matching its constructor parameter's
            // IsNullable = false.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Metadata for ObjectId, an int property; being a value type it needs no nullability
            // flags.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardMention),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardMention)obj).ObjectId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ObjectId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardMention).GetProperty("ObjectId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Index 3 pairs with args[3], so a JSON ObjectId value arrives as the fourth
            // constructor argument.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            // Metadata for Controller, the second int property.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardMention),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardMention)obj).Controller,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Controller",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardMention).GetProperty("Controller", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Index 4 pairs with args[4], the last constructor argument.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            // Returns all five entries; none is left null because every slot from 0 to 4 is
            // assigned above.
            return properties;
        }

        /// <summary>
        /// Writes a CardMention directly to the writer without going through the property metadata.
        /// Each key's encoded name comes from the matching PropName_ field. A member is written
        /// only when it differs from its type default: null for the strings, 0 for the ints.
        /// </summary>
        private void CardMentionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Views.CardMention? value)
        {
            // A null instance becomes a JSON null literal and no object braces are written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Everything between here and WriteEndObject becomes the object's members, in the
            // fixed order Name, CardId, PrintingId, ObjectId, Controller.
            writer.WriteStartObject();

            // Each value is read once into a local, then tested and written.
            string? tmp0 = value.Name;
            // A null Name produces no key at all rather than a JSON null.
            if (tmp0 != null)
            {
                writer.WriteString(PropName_name, tmp0);
            }

            // CardId follows the same skip-on-null rule.
            string? tmp1 = value.CardId;
            if (tmp1 != null)
            {
                writer.WriteString(PropName_card_id, tmp1);
            }

            // PrintingId follows the same skip-on-null rule.
            string? tmp2 = value.PrintingId;
            if (tmp2 != null)
            {
                writer.WriteString(PropName_printing_id, tmp2);
            }

            // For ints the skip test is against 0. For example, a mention with ObjectId 0 and
            // Controller 2 writes the controller key with 2 but no object-id key.
            int tmp3 = value.ObjectId;
            if (tmp3 != default)
            {
                writer.WriteNumber(PropName_object_id, tmp3);
            }

            // Controller is skipped when 0, like ObjectId.
            int tmp4 = value.Controller;
            if (tmp4 != default)
            {
                writer.WriteNumber(PropName_controller, tmp4);
            }

            // Closes the object opened above; the output is {} when all three strings are null and
            // both ints are 0.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists CardMention's constructor parameters in declaration order, so that JSON members
        /// matched by these names are placed into the args array at these positions.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] CardMentionCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Names equal the property names above, which is how a read value for a property
                // is routed to its constructor slot. None has a default value, and all are marked
                // non-nullable.
                Name = "Name",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "CardId",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "PrintingId",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "ObjectId",
                ParameterType = typeof(int),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "Controller",
                ParameterType = typeof(int),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardNameRule> CardNameRule
        {
            // First access asks Options for the CardNameRule contract and stores it; later
            // accesses reuse the stored contract without touching Options.
            get => _CardNameRule ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardNameRule>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule));
        }
        /// <summary>
        /// Produces the CardNameRule contract. It reads through the three-argument constructor and
        /// writes through CardNameRuleSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardNameRule> Create_CardNameRule(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter registered in the options for CardNameRule takes precedence over
            // the object metadata below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.CardNameRule>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardNameRule> jsonTypeInfo))
            {
                // Same assembly as for CardMention, with the constructor taking two CardTypes
                // values and a bool.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.CardNameRule>
                {
                    // No parameterless creation. The lambda casts args[0] and args[1] to CardTypes
                    // and args[2] to bool, matching positions 0 to 2 in CardNameRuleCtorParamInit.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.CardNameRule((global::MtgAdventure.Core.Content.CardTypes)args[0], (global::MtgAdventure.Core.Content.CardTypes)args[1], (bool)args[2]),
                    PropertyMetadataInitializer = _ => CardNameRulePropInit(options),
                    ConstructorParameterMetadataInitializer = CardNameRuleCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::MtgAdventure.Core.Content.CardTypes), typeof(global::MtgAdventure.Core.Content.CardTypes), typeof(bool) }, modifiers: null),
                    SerializeHandler = CardNameRuleSerializeHandler
                };

                // Binds the object metadata to these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Views.CardNameRule>(options, objectInfo);
                // Number handling is left to the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the origin of the contract on either path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the three CardNameRule properties, each with a throwing setter so reads must
        /// go through the constructor.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CardNameRulePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Three slots, one per infoN block and per constructor parameter.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            // Metadata for Types, a CardTypes value. Converter is null, so the options resolve the
            // CardTypes converter.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Content.CardTypes>
            {
                // Shape flags used both by the serializer and by the reflection lookup for
                // attributes.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardNameRule)obj).Types,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Types",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule).GetProperty("Types", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::MtgAdventure.Core.Content.CardTypes), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 0 pairs with constructor position 0.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::MtgAdventure.Core.Content.CardTypes>(options, info0);

            // Metadata for ExcludedTypes, the second CardTypes property.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Content.CardTypes>
            {
                // Same public, non-virtual shape as Types.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardNameRule)obj).ExcludedTypes,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExcludedTypes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule).GetProperty("ExcludedTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::MtgAdventure.Core.Content.CardTypes), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 1 pairs with constructor position 1.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::MtgAdventure.Core.Content.CardTypes>(options, info1);

            // Metadata for ExcludesBasicLands, a bool.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                // Same public, non-virtual shape.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CardNameRule)obj).ExcludesBasicLands,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExcludesBasicLands",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CardNameRule).GetProperty("ExcludesBasicLands", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 2 pairs with constructor position 2.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

            // Returns the three property infos with every slot filled.
            return properties;
        }

        /// <summary>
        /// Writes a CardNameRule directly. The two CardTypes members are serialized through this
        /// context's CardTypes contract, and the bool is written as a literal. Each is left out
        /// when it equals its default.
        /// </summary>
        private void CardNameRuleSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Views.CardNameRule? value)
        {
            // A null rule is written as JSON null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opens the object; members follow in the order Types, ExcludedTypes,
            // ExcludesBasicLands.
            writer.WriteStartObject();

            // Types is compared against CardTypes.None, the same value the constructor parameter
            // declares as its default.
            global::MtgAdventure.Core.Content.CardTypes tmp0 = value.Types;
            // Skipping None keeps the output short, and a read of the missing key falls back to
            // the parameter default None, so the value survives a round trip.
            if (tmp0 != global::MtgAdventure.Core.Content.CardTypes.None)
            {
                // The key must be written separately because the value is produced by a nested
                // Serialize call rather than a Write method that takes a name.
                writer.WritePropertyName(PropName_types);
                // Uses the CardTypes contract from this context, so the enum's format is whatever
                // that contract defines; no options lookup happens here.
                global::System.Text.Json.JsonSerializer.Serialize(writer, tmp0, CardTypes);
            }

            // ExcludedTypes follows the same None test and nested write as Types.
            global::MtgAdventure.Core.Content.CardTypes tmp1 = value.ExcludedTypes;
            if (tmp1 != global::MtgAdventure.Core.Content.CardTypes.None)
            {
                writer.WritePropertyName(PropName_excluded_types);
                global::System.Text.Json.JsonSerializer.Serialize(writer, tmp1, CardTypes);
            }

            // The flag is written only when true; false is left out and comes back as the
            // parameter default false on reading.
            bool tmp2 = value.ExcludesBasicLands;
            if (tmp2 != default)
            {
                writer.WriteBoolean(PropName_excludes_basic_lands, tmp2);
            }

            // Closes the object. For example, a rule of (None, None, false) is written as {}, and
            // reading {} passes None, None, false back into the constructor.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameters for CardNameRule. Unlike CardMention, every one has a default
        /// value, so any of them may be absent from the JSON.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] CardNameRuleCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Name matches the Types property. A missing Types member yields CardTypes.None
                // through DefaultValue.
                Name = "Types",
                ParameterType = typeof(global::MtgAdventure.Core.Content.CardTypes),
                Position = 0,
                HasDefaultValue = true,
                DefaultValue = global::MtgAdventure.Core.Content.CardTypes.None,
                IsNullable = false,
            },
            new()
            {
                Name = "ExcludedTypes",
                ParameterType = typeof(global::MtgAdventure.Core.Content.CardTypes),
                Position = 1,
                HasDefaultValue = true,
                DefaultValue = global::MtgAdventure.Core.Content.CardTypes.None,
                IsNullable = false,
            },
            new()
            {
                Name = "ExcludesBasicLands",
                ParameterType = typeof(bool),
                Position = 2,
                HasDefaultValue = true,
                DefaultValue = false,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ChoicePurpose> ChoicePurpose
        {
            // Caches the ChoicePurpose contract on first access, as with the other properties.
            get => _ChoicePurpose ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ChoicePurpose>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.ChoicePurpose));
        }
        /// <summary>
        /// Produces the ChoicePurpose contract as a plain value contract with no property metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ChoicePurpose> Create_ChoicePurpose(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter already registered for ChoicePurpose in the options wins over the enum
            // converter below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.ChoicePurpose>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ChoicePurpose> jsonTypeInfo))
            {
                // JsonStringEnumConverter makes the enum read and write as its member name rather
                // than its underlying number. ExpandConverter adapts the converter to these
                // options, with the true argument set for this default converter.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Views.ChoicePurpose), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Views.ChoicePurpose>(), options, true);
                // Creates a value contract around the converter, so reading and writing
                // ChoicePurpose is handled entirely by that converter.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Views.ChoicePurpose>(options, converter);
            }

            // Records this context as the origin of the contract.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CreatureStats> CreatureStats
        {
            // Caches the CreatureStats contract on first access.
            get => _CreatureStats ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CreatureStats>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.CreatureStats));
        }
        /// <summary>
        /// Produces the CreatureStats contract, an object read through a two-int constructor and
        /// written by CreatureStatsSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CreatureStats> Create_CreatureStats(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter for CreatureStats replaces the object metadata below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.CreatureStats>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CreatureStats> jsonTypeInfo))
            {
                // Object metadata with no parameterless path.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.CreatureStats>
                {
                    // args[0] becomes Power and args[1] becomes Toughness, matching positions 0
                    // and 1 in CreatureStatsCtorParamInit.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.CreatureStats((int)args[0], (int)args[1]),
                    PropertyMetadataInitializer = _ => CreatureStatsPropInit(options),
                    ConstructorParameterMetadataInitializer = CreatureStatsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CreatureStats).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(int), typeof(int) }, modifiers: null),
                    SerializeHandler = CreatureStatsSerializeHandler
                };

                // Binds the metadata to these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Views.CreatureStats>(options, objectInfo);
                // Number handling is left to the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes Power and Toughness, both ints with throwing setters, so values are supplied
        /// only as constructor arguments.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CreatureStatsPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Two slots, one per property and per constructor parameter.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            // Metadata for Power.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Public, non-virtual instance property shape, also used for the attribute lookup.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CreatureStats),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CreatureStats)obj).Power,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Power",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CreatureStats).GetProperty("Power", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 0 pairs with args[0].
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // Metadata for Toughness.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Same shape as Power.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.CreatureStats),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.CreatureStats)obj).Toughness,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Toughness",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.CreatureStats).GetProperty("Toughness", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 1 pairs with args[1].
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // Returns both property infos.
            return properties;
        }

        /// <summary>
        /// Writes CreatureStats directly, leaving out either stat when it is 0.
        /// </summary>
        private void CreatureStatsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Views.CreatureStats? value)
        {
            // A null instance is written as JSON null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Members follow in the order Power, then Toughness.
            writer.WriteStartObject();

            // Power is compared with 0, not with any other sentinel.
            int tmp0 = value.Power;
            // A 0 Power writes no key. For example, stats of 0 and 3 produce an object holding
            // only the toughness key with 3.
            if (tmp0 != default)
            {
                writer.WriteNumber(PropName_power, tmp0);
            }

            // Toughness follows the same zero-skip rule, so stats of 0 and 0 are written as {}.
            int tmp1 = value.Toughness;
            if (tmp1 != default)
            {
                writer.WriteNumber(PropName_toughness, tmp1);
            }

            // Closes the object opened above.
            writer.WriteEndObject();
        }
    }
}
