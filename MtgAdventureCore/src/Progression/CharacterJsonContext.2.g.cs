#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS8601
#pragma warning disable CS8602
#nullable disable
namespace MtgAdventure.Core.Progression
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    internal sealed partial class CharacterJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.OwnedEquipmentView> OwnedEquipmentView
        {
            get => _OwnedEquipmentView ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.OwnedEquipmentView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.OwnedEquipmentView> Create_OwnedEquipmentView(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.OwnedEquipmentView> objectInfo;
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Progression.OwnedEquipmentView>(options, out objectInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Progression.OwnedEquipmentView> objectInfoValues = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Progression.OwnedEquipmentView>()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Progression.OwnedEquipmentView((global::MtgAdventure.Core.Progression.EquipmentView)args[0], (int)args[1], (int)args[2], (int)args[3]),
                    PropertyMetadataInitializer = _ => OwnedEquipmentViewPropInit(options),
                    ConstructorParameterMetadataInitializer = OwnedEquipmentViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] {typeof(global::MtgAdventure.Core.Progression.EquipmentView), typeof(int), typeof(int), typeof(int)}, modifiers: null),
                    SerializeHandler = OwnedEquipmentViewSerializeHandler
                };

                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Progression.OwnedEquipmentView>(options, objectInfoValues);
                objectInfo.NumberHandling = null;
            }

            objectInfo.OriginatingResolver = this;
            return objectInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OwnedEquipmentViewPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Progression.EquipmentView>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.OwnedEquipmentView)obj).Item,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Item",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView).GetProperty("Item", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::MtgAdventure.Core.Progression.EquipmentView), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::MtgAdventure.Core.Progression.EquipmentView>(options, info0Value);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.OwnedEquipmentView)obj).Owned,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Owned",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView).GetProperty("Owned", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1Value);

            var info2Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.OwnedEquipmentView)obj).Worn,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Worn",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView).GetProperty("Worn", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2Value);

            var info3Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.OwnedEquipmentView)obj).SellPrice,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SellPrice",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.OwnedEquipmentView).GetProperty("SellPrice", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3Value);

            return properties;
        }

        private void OwnedEquipmentViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Progression.OwnedEquipmentView value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_item);
            EquipmentViewSerializeHandler(writer, value.Item);
            writer.WriteNumber(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_owned, value.Owned);
            writer.WriteNumber(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_worn, value.Worn);
            writer.WriteNumber(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_sell_price, value.SellPrice);
            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] OwnedEquipmentViewCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "Item",
                    ParameterType = typeof(global::MtgAdventure.Core.Progression.EquipmentView),
                    Position = 0,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "Owned",
                    ParameterType = typeof(int),
                    Position = 1,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "Worn",
                    ParameterType = typeof(int),
                    Position = 2,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "SellPrice",
                    ParameterType = typeof(int),
                    Position = 3,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                }
        };

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.PlanData> PlanData
        {
            get => _PlanData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.PlanData>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Progression.PlanData));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.PlanData> Create_PlanData(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.PlanData> objectInfo;
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Progression.PlanData>(options, out objectInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Progression.PlanData> objectInfoValues = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Progression.PlanData>()
                {
                    ObjectCreator = static () => new global::MtgAdventure.Core.Progression.PlanData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PlanDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.PlanData).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = PlanDataSerializeHandler
                };

                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Progression.PlanData>(options, objectInfoValues);
                objectInfo.NumberHandling = null;
            }

            objectInfo.OriginatingResolver = this;
            return objectInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PlanDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.PlanData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.PlanData)obj).Out,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Progression.PlanData)obj).Out = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Out",
                JsonPropertyName = "out",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.PlanData).GetProperty("Out", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.Dictionary<string, int>), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, int>>(options, info0Value);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.PlanData),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.PlanData)obj).In,
                Setter = static (obj, value) => ((global::MtgAdventure.Core.Progression.PlanData)obj).In = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "In",
                JsonPropertyName = "in",
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.PlanData).GetProperty("In", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.Dictionary<string, int>), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, int>>(options, info1Value);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        private void PlanDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Progression.PlanData value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_out);
            DictionaryStringInt32SerializeHandler(writer, value.Out);
            writer.WritePropertyName(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_in);
            DictionaryStringInt32SerializeHandler(writer, value.In);
            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.RewardOfferView> RewardOfferView
        {
            get => _RewardOfferView ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.RewardOfferView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Progression.RewardOfferView));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.RewardOfferView> Create_RewardOfferView(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.RewardOfferView> objectInfo;
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Progression.RewardOfferView>(options, out objectInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Progression.RewardOfferView> objectInfoValues = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Progression.RewardOfferView>()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Progression.RewardOfferView((string)args[0], (global::System.Collections.Generic.IReadOnlyList<MtgAdventure.Core.Rules.Views.CardView>)args[1], (int)args[2]),
                    PropertyMetadataInitializer = _ => RewardOfferViewPropInit(options),
                    ConstructorParameterMetadataInitializer = RewardOfferViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.RewardOfferView).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] {typeof(string), typeof(global::System.Collections.Generic.IReadOnlyList<MtgAdventure.Core.Rules.Views.CardView>), typeof(int)}, modifiers: null),
                    SerializeHandler = RewardOfferViewSerializeHandler
                };

                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Progression.RewardOfferView>(options, objectInfoValues);
                objectInfo.NumberHandling = null;
            }

            objectInfo.OriginatingResolver = this;
            return objectInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RewardOfferViewPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.RewardOfferView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.RewardOfferView)obj).Source,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Source",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.RewardOfferView).GetProperty("Source", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0Value);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.RewardOfferView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.RewardOfferView)obj).Choices,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Choices",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.RewardOfferView).GetProperty("Choices", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>>(options, info1Value);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2Value = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.RewardOfferView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.RewardOfferView)obj).Picks,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Picks",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.RewardOfferView).GetProperty("Picks", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2Value);

            return properties;
        }

        private void RewardOfferViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Progression.RewardOfferView value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_source, value.Source);
            writer.WritePropertyName(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_choices);
            IReadOnlyListCardViewSerializeHandler(writer, value.Choices);
            writer.WriteNumber(global::MtgAdventure.Core.Progression.CharacterJsonContext.PropName_picks, value.Picks);
            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] RewardOfferViewCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "Source",
                    ParameterType = typeof(string),
                    Position = 0,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "Choices",
                    ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<MtgAdventure.Core.Rules.Views.CardView>),
                    Position = 1,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "Picks",
                    ParameterType = typeof(int),
                    Position = 2,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false
                }
        };

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.SavedDeckView> SavedDeckView
        {
            get => _SavedDeckView ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Progression.SavedDeckView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Progression.SavedDeckView));
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore CS8601
#pragma warning restore CS8602
