#pragma warning disable CS8765, CS8767

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using DeferringJsonSerializerContext = global::System.Text.Json.Serialization.JsonSerializerContext;

namespace MtgAdventure.Core.Rules.Views
{
    internal sealed partial class DuelJsonContext : DeferringJsonSerializerContext
    {
        /// <summary>
        /// Builds ActionView's property metadata in constructor order: Action, Label, Repeats, Cost
        /// and Effect. Each static getter casts the boxed object to ActionView and reads one
        /// property. Each setter throws because the properties are init-only, so values reach a new
        /// instance only through the constructor that ActionViewCtorParamInit describes. The array
        /// length must equal the number of slots filled here, since an unfilled slot would stay
        /// null.
        /// </summary>
        private static JsonPropertyInfo[] ActionViewPropInit(JsonSerializerOptions options)
        {
            // Five slots, one per property below. Adding a property to ActionView means growing
            // this count and the constructor parameter list together.
            var properties = new JsonPropertyInfo[5];

            // Action holds a GameAction object. With Converter left null, its converter is taken
            // from whatever the options resolve for GameAction, not fixed here.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<GameAction>(
                options,
                new JsonPropertyInfoValues<GameAction>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(ActionView),
                    Converter = null,
                    Getter = static obj => ((ActionView)obj).Action,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Action",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(ActionView).GetProperty("Action", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(GameAction), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            // These flags declare Action non-nullable for both reading and writing. When the
            // options respect nullable annotations, a null Action is reported as an error instead
            // of being passed through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            // The attribute provider is a deferred reflection lookup of the instance property with
            // exactly this name and return type. It runs only when attributes are requested, and
            // GetProperty returns null if the property is renamed without updating the string.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(
                options,
                new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(ActionView),
                    Converter = null,
                    Getter = static obj => ((ActionView)obj).Label,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Label",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(ActionView).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            // Label, Cost and Effect are strings, so each gets these two non-null flags. The int
            // Repeats needs none.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            // Repeats is the only property in this file with IgnoreCondition Never, so the
            // metadata path writes it even when it is 0. The direct writer below matches this by
            // writing it without any check.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(
                options,
                new JsonPropertyInfoValues<int>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(ActionView),
                    Converter = null,
                    Getter = static obj => ((ActionView)obj).Repeats,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = JsonIgnoreCondition.Never,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Repeats",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(ActionView).GetProperty("Repeats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            // Cost and Effect follow the same string pattern as Label. They differ from it only in
            // the constructor defaults they fall back to on read.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(
                options,
                new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(ActionView),
                    Converter = null,
                    Getter = static obj => ((ActionView)obj).Cost,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Cost",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(ActionView).GetProperty("Cost", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(
                options,
                new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(ActionView),
                    Converter = null,
                    Getter = static obj => ((ActionView)obj).Effect,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Effect",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(ActionView).GetProperty("Effect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Writes an ActionView directly without walking the property metadata. Action, Label, Cost
        /// and Effect are written only when non-null, while Repeats is always written. For example,
        /// a view with Repeats 1 and a null Cost produces the action, label, repeats and effect
        /// keys and no cost key. The JSON keys come from the PropName_ fields, not from the
        /// PropertyName strings above.
        /// </summary>
        private void ActionViewSerializeHandler(Utf8JsonWriter writer, ActionView? value)
        {
            // A null view is written as the JSON literal null, and no object is opened for it.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            GameAction? actionValue = value.Action;
            if (actionValue != null)
            {
                // The key has to go out first because GameActionSerializeHandler writes a bare
                // value. The nested action then lands inline in this object without a separate
                // serializer call.
                writer.WritePropertyName(PropName_action);
                GameActionSerializeHandler(writer, actionValue);
            }
            string? labelValue = value.Label;
            if (labelValue != null)
            {
                writer.WriteString(PropName_label, labelValue);
            }
            // There is no default check here, so a Repeats of 0 is written as 0, matching
            // IgnoreCondition Never in the metadata.
            writer.WriteNumber(PropName_repeats, value.Repeats);
            // When Cost is null, its key is left out. Reading that JSON back falls to the Cost
            // constructor default of an empty string, not null, and Effect behaves the same way.
            string? costValue = value.Cost;
            if (costValue != null)
            {
                writer.WriteString(PropName_cost, costValue);
            }
            string? effectValue = value.Effect;
            if (effectValue != null)
            {
                writer.WriteString(PropName_effect, effectValue);
            }
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists ActionView's constructor parameters in the order the constructor takes them.
        /// Repeats defaults to 1, and Cost and Effect default to an empty string. So JSON lacking
        /// those keys yields Repeats 1 and empty strings, while Action and Label have no fallback
        /// value.
        /// </summary>
        private static JsonParameterInfoValues[] ActionViewCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Each Name matches a PropertyName in ActionViewPropInit. That is how a value read
                // for a property is paired with the constructor argument it feeds.
                Name = "Action",
                ParameterType = typeof(GameAction),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Label",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Repeats",
                ParameterType = typeof(int),
                Position = 2,
                HasDefaultValue = true,
                DefaultValue = 1,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Cost",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = true,
                DefaultValue = "",
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Effect",
                ParameterType = typeof(string),
                Position = 4,
                HasDefaultValue = true,
                DefaultValue = "",
                IsNullable = false,
            }
        };
        /// <summary>
        /// Returns BlockedAbilityView's type info. It is resolved on first read through
        /// Options.GetTypeInfo and kept in _BlockedAbilityView, so later reads return the same
        /// instance. The cast assumes the options resolve this type to a
        /// JsonTypeInfo&lt;BlockedAbilityView&gt;.
        /// </summary>
        public JsonTypeInfo<BlockedAbilityView> BlockedAbilityView
        {
            get => _BlockedAbilityView ?? (_BlockedAbilityView = (JsonTypeInfo<BlockedAbilityView>)Options.GetTypeInfo(typeof(BlockedAbilityView)));
        }

        /// <summary>
        /// Builds BlockedAbilityView's type info for the given options. When the options register a
        /// converter for the type, TryGetTypeInfoForRuntimeCustomConverter yields type info around
        /// that converter and the metadata below is not built. In both cases OriginatingResolver is
        /// set to this context before returning.
        /// </summary>
        private JsonTypeInfo<BlockedAbilityView> Create_BlockedAbilityView(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<BlockedAbilityView>(options, out JsonTypeInfo<BlockedAbilityView> jsonTypeInfo))
            {
                // Instances are made only through the five-argument constructor, since
                // ObjectCreator is null. The creator casts args[0] through args[4] to int, int,
                // ActivationBlock, string and string. The property initializer ignores its
                // argument and reuses the captured options.
                var objectInfo = new JsonObjectInfoValues<BlockedAbilityView>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new BlockedAbilityView((int)args[0], (int)args[1], (ActivationBlock)args[2], (string)args[3], (string)args[4]),
                    PropertyMetadataInitializer = _ => BlockedAbilityViewPropInit(options),
                    ConstructorParameterMetadataInitializer = BlockedAbilityViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(BlockedAbilityView).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, types: new global::System.Type[] { typeof(int), typeof(int), typeof(ActivationBlock), typeof(string), typeof(string) }, modifiers: null),
                    SerializeHandler = BlockedAbilityViewSerializeHandler
                };

                // Leaving NumberHandling at default means the type adds no setting of its own, so
                // number handling follows the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<BlockedAbilityView>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // This is set on both branches, so converter-backed and metadata-built type info
            // report the same resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds BlockedAbilityView's property metadata in constructor order: ObjectId,
        /// AbilityIndex, Block, Cost and Effect. As with ActionView, every setter throws and values
        /// enter only through the constructor. Only the two string properties get non-null flags,
        /// since the ints and the ActivationBlock value need none.
        /// </summary>
        private static JsonPropertyInfo[] BlockedAbilityViewPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[5];

            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(
                options,
                new JsonPropertyInfoValues<int>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(BlockedAbilityView),
                    Converter = null,
                    Getter = static obj => ((BlockedAbilityView)obj).ObjectId,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "ObjectId",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(BlockedAbilityView).GetProperty("ObjectId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(
                options,
                new JsonPropertyInfoValues<int>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(BlockedAbilityView),
                    Converter = null,
                    Getter = static obj => ((BlockedAbilityView)obj).AbilityIndex,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "AbilityIndex",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(BlockedAbilityView).GetProperty("AbilityIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            // Block is an ActivationBlock value whose converter comes from the options. The direct
            // writer instead routes it through this context's ActivationBlock type info.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<ActivationBlock>(
                options,
                new JsonPropertyInfoValues<ActivationBlock>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(BlockedAbilityView),
                    Converter = null,
                    Getter = static obj => ((BlockedAbilityView)obj).Block,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Block",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(BlockedAbilityView).GetProperty("Block", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(ActivationBlock), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(
                options,
                new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(BlockedAbilityView),
                    Converter = null,
                    Getter = static obj => ((BlockedAbilityView)obj).Cost,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Cost",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(BlockedAbilityView).GetProperty("Cost", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(
                options,
                new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(BlockedAbilityView),
                    Converter = null,
                    Getter = static obj => ((BlockedAbilityView)obj).Effect,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Effect",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(BlockedAbilityView).GetProperty("Effect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Writes a BlockedAbilityView directly. ObjectId and AbilityIndex are skipped when 0,
        /// Block is skipped when it equals ActivationBlock.WrongTime, and Cost and Effect are
        /// skipped when null. For example, ObjectId 7, AbilityIndex 0, Block WrongTime, Cost "2"
        /// and Effect null writes an object holding only the object id and the cost.
        /// </summary>
        private void BlockedAbilityViewSerializeHandler(Utf8JsonWriter writer, BlockedAbilityView? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            int objectIdValue = value.ObjectId;
            // Zero counts as absent, so an ObjectId or AbilityIndex of 0 is not written. Neither
            // constructor parameter has a default value, so a reader that does not require
            // constructor parameters fills the missing value with 0 and gets the same number back.
            if (objectIdValue != default(int))
            {
                writer.WriteNumber(PropName_object_id, objectIdValue);
            }
            int abilityIndexValue = value.AbilityIndex;
            if (abilityIndexValue != default(int))
            {
                writer.WriteNumber(PropName_ability_index, abilityIndexValue);
            }

            ActivationBlock blockValue = value.Block;

            // Block is compared with WrongTime rather than with default(ActivationBlock). A
            // missing block key in this output therefore stands for WrongTime specifically.
            if (blockValue != MtgAdventure.Core.Rules.ActivationBlock.WrongTime)
            {
                writer.WritePropertyName(PropName_block);
                // The enum value goes through this context's ActivationBlock type info. Its JSON
                // form therefore follows that metadata and the options, not this handler.
                JsonSerializer.Serialize(writer, blockValue, this.ActivationBlock);
            }

            // Unlike ActionView, a missing cost or effect here has no constructor default to fall
            // back on when read.
            string? costValue = value.Cost;
            if (costValue != null)
            {
                writer.WriteString(PropName_cost, costValue);
            }
            string? effectValue = value.Effect;
            if (effectValue != null)
            {
                writer.WriteString(PropName_effect, effectValue);
            }
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists BlockedAbilityView's five constructor parameters, none of which has a default
        /// value. On read, each argument comes from its JSON key, or from its type's default when
        /// the key is absent and the options do not require it.
        /// </summary>
        private static JsonParameterInfoValues[] BlockedAbilityViewCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Positions 0 to 4 line up with args[0] to args[4] in Create_BlockedAbilityView's
                // creator lambda. They also match the Type array used by its constructor lookup,
                // so the three must change together.
                Name = "ObjectId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "AbilityIndex",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Block",
                ParameterType = typeof(ActivationBlock),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Cost",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Effect",
                ParameterType = typeof(string),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            }
        };

        /// <summary>
        /// Returns BlockView's type info. It is resolved once through Options.GetTypeInfo and kept
        /// in _BlockView for later reads.
        /// </summary>
        public JsonTypeInfo<BlockView> BlockView
        {
            get => _BlockView ?? (_BlockView = (JsonTypeInfo<BlockView>)Options.GetTypeInfo(typeof(BlockView)));
        }

        /// <summary>
        /// Follows the same steps as Create_BlockedAbilityView for BlockView: a converter
        /// registered in the options takes precedence. Otherwise metadata is built around the (int,
        /// int) constructor, whose args[0] and args[1] become Blocker and Attacker.
        /// </summary>
        private JsonTypeInfo<BlockView> Create_BlockView(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<BlockView>(options, out JsonTypeInfo<BlockView> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<BlockView>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new BlockView((int)args[0], (int)args[1]),
                    PropertyMetadataInitializer = _ => BlockViewPropInit(options),
                    ConstructorParameterMetadataInitializer = BlockViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(BlockView).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, types: new global::System.Type[] { typeof(int), typeof(int) }, modifiers: null),
                    SerializeHandler = BlockViewSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<BlockView>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes two int properties, Blocker and then Attacker, matching constructor positions
        /// 0 and 1. Neither needs nullability flags.
        /// </summary>
        private static JsonPropertyInfo[] BlockViewPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(
                options,
                new JsonPropertyInfoValues<int>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(BlockView),
                    Converter = null,
                    Getter = static obj => ((BlockView)obj).Blocker,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Blocker",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(BlockView).GetProperty("Blocker", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(
                options,
                new JsonPropertyInfoValues<int>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(BlockView),
                    Converter = null,
                    Getter = static obj => ((BlockView)obj).Attacker,
                    Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Attacker",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(BlockView).GetProperty("Attacker", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                });
            return properties;
        }

        /// <summary>
        /// Writes a BlockView as an object with blocker and attacker keys, each left out when 0. A
        /// view with Blocker 0 and Attacker 0 becomes an empty object, while a null view becomes
        /// null.
        /// </summary>
        private void BlockViewSerializeHandler(Utf8JsonWriter writer, BlockView? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            int blockerValue = value.Blocker;
            if (blockerValue != default(int))
            {
                writer.WriteNumber(PropName_blocker, blockerValue);
            }
            int attackerValue = value.Attacker;
            if (attackerValue != default(int))
            {
                writer.WriteNumber(PropName_attacker, attackerValue);
            }
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists BlockView's constructor parameters by position. The order, Blocker then Attacker,
        /// must match the args indices used by the creator in Create_BlockView, or the two ids
        /// would be swapped on read.
        /// </summary>
        private static JsonParameterInfoValues[] BlockViewCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Blocker",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "Attacker",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            }
        };
    }
}
