#pragma warning disable CS8618

using System;
using System.Buffers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Schema;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Progression
{
    internal sealed partial class CharacterJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the metadata for ShopView under the given options, and OriginatingResolver is
        /// stamped on the result in every case.
        /// </summary>
        private JsonTypeInfo<global::MtgAdventure.Core.Progression.ShopView> Create_ShopView(JsonSerializerOptions options)
        {
            // The call returns true when the options hold a custom converter for ShopView, and
            // then hands back an info built around that converter, so the object metadata below is
            // skipped entirely and the converter alone decides the JSON shape.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Progression.ShopView>(options, out JsonTypeInfo<global::MtgAdventure.Core.Progression.ShopView> jsonTypeInfo))
            {
                // None of the callbacks gathered here run at this point; the library invokes the
                // property and constructor-parameter initializers later, when the type info is
                // configured.
                var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Progression.ShopView>
                {
                    // The args indices follow the Position values in ShopViewCtorParamInit:
                    // args[0] is TownName, args[1] Offers, args[2] EquipmentOffers, args[3]
                    // SetName, args[4] SetCodes, args[5] PackPrice and args[6] PackCards.
                    // Reordering either side makes these casts fail at runtime. If the JSON lacks
                    // "PackPrice", args[5] holds 0, the int default, and the constructor receives
                    // 0 unless RespectRequiredConstructorParameters in the options rejects the
                    // input.
                    ObjectWithParameterizedConstructorCreator = args => new global::MtgAdventure.Core.Progression.ShopView(((global::System.String)args[0]), ((global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.ShopOfferView>)args[1]), ((global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.EquipmentOfferView>)args[2]), ((global::System.String)args[3]), ((global::System.Collections.Generic.IReadOnlyList<global::System.String>)args[4]), ((global::System.Int32)args[5]), ((global::System.Int32)args[6])),
                    PropertyMetadataInitializer = _ => ShopViewPropInit(options),
                    ConstructorParameterMetadataInitializer = ShopViewCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.String), typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.ShopOfferView>), typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.EquipmentOfferView>), typeof(global::System.String), typeof(global::System.Collections.Generic.IReadOnlyList<global::System.String>), typeof(global::System.Int32), typeof(global::System.Int32)], null),
                    SerializeHandler = ShopViewSerializeHandler
                };

                // Turns the collected values into a typed info bound to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Progression.ShopView>(options, objectInfo);
                // A null NumberHandling means the type adds no override of its own and inherits
                // whatever number handling the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set in both branches, including the converter-backed one, so every ShopView
            // info handed out records this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            // Callers receive either the converter-backed info or the metadata-backed one, never
            // null.
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds one descriptor per ShopView property, in constructor order. Each descriptor reads
        /// through a getter, and its setter throws because values arrive through the constructor
        /// instead.
        /// </summary>
        private static JsonPropertyInfo[] ShopViewPropInit(JsonSerializerOptions options)
        {
            // The length of 7 must match the number of slots filled below; an unfilled slot would
            // be left null in the returned array.
            var properties = new JsonPropertyInfo[7];
            // TownName descriptor, slot 0.
            var info0 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.ShopView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.ShopView)obj).TownName,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TownName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetProperty("TownName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            // With RespectNullableAnnotations enabled, a null TownName returned by the getter
            // makes metadata-based serialization throw; with the option off, the flag has no
            // effect.
            properties[0].IsGetNullable = false;
            // With RespectNullableAnnotations enabled, a JSON null for TownName is rejected on
            // read instead of being passed to the constructor.
            properties[0].IsSetNullable = false;
            // Offers descriptor, slot 1; its elements are described by the ShopOfferView metadata.
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.ShopOfferView>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.ShopView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.ShopView)obj).Offers,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Offers",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetProperty("Offers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.ShopOfferView>), [], null),
            };
            // Offers gets the same nullability rules as TownName below.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.ShopOfferView>>(options, info1);
            // A null Offers list fails serialization only when RespectNullableAnnotations is on.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            // EquipmentOffers descriptor, slot 2.
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.EquipmentOfferView>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.ShopView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.ShopView)obj).EquipmentOffers,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EquipmentOffers",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetProperty("EquipmentOffers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.EquipmentOfferView>), [], null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.EquipmentOfferView>>(options, info2);
            // A null EquipmentOffers is treated the same way as a null Offers list.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            // SetName descriptor, slot 3, with the same string rules as TownName.
            var info3 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.ShopView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.ShopView)obj).SetName,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SetName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetProperty("SetName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info3);
            // Nullability checks for SetName apply only under RespectNullableAnnotations.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            // SetCodes descriptor, slot 4, a list of strings.
            var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::System.String>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.ShopView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.ShopView)obj).SetCodes,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SetCodes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetProperty("SetCodes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::System.String>), [], null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::System.String>>(options, info4);
            // A null SetCodes list is subject to the same checks as the other lists.
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;
            // PackPrice descriptor, slot 5.
            var info5 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.ShopView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.ShopView)obj).PackPrice,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PackPrice",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetProperty("PackPrice", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), [], null),
            };
            // No nullability flags are set here or for PackCards, because an Int32 can never be
            // null.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info5);
            // PackCards descriptor, slot 6, the last slot in the array.
            var info6 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.ShopView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.ShopView)obj).PackCards,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PackCards",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.ShopView).GetProperty("PackCards", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), [], null),
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info6);
            // The array is returned whole; its order matches the constructor positions 0 through
            // 6.
            return properties;
        }

        /// <summary>
        /// Writes a ShopView without looking up any metadata, always emitting all seven members in
        /// this fixed order. The names come from the PropName_ fields, so they must agree with the
        /// names the metadata path reads, or output written here will not read back.
        /// </summary>
        private void ShopViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Progression.ShopView? value)
        {
            // A null ShopView becomes the JSON literal null instead of an object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // WriteString writes the JSON literal null when TownName is null, so the property is
            // still present.
            writer.WriteString(PropName_town_name, value.TownName);
            // The property name is written separately because the list handler writes only the
            // value.
            writer.WritePropertyName(PropName_offers);
            // The list handler writes the Offers array; each ShopOfferView is written by that
            // handler.
            IReadOnlyListShopOfferViewSerializeHandler(writer, value.Offers);
            writer.WritePropertyName(PropName_equipment_offers);
            // EquipmentOffers is written through its own list handler in the same way.
            IReadOnlyListEquipmentOfferViewSerializeHandler(writer, value.EquipmentOffers);
            // A null SetName is written as null, as with TownName.
            writer.WriteString(PropName_set_name, value.SetName);
            writer.WritePropertyName(PropName_set_codes);
            // SetCodes is written as an array of strings by the shared string-list handler.
            IReadOnlyListStringSerializeHandler(writer, value.SetCodes);
            // WriteNumber always emits a bare JSON number, for example "PackPrice" set to 120 is
            // written as the number 120, not a quoted string.
            writer.WriteNumber(PropName_pack_price, value.PackPrice);
            writer.WriteNumber(PropName_pack_cards, value.PackCards);
            // Closes the object opened above; every path that writes the start object also reaches
            // this line.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the seven constructor parameters for deserialization. Each Name pairs the
        /// parameter with the property of the same name, and each Position selects its args slot in
        /// the creator lambda.
        /// </summary>
        private static JsonParameterInfoValues[] ShopViewCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // HasDefaultValue is false for every parameter, so a property missing from JSON
                // yields default(T): null for strings and lists, 0 for the two ints. This happens
                // unless required-parameter checking in the options turns it into an error.
                Name = "TownName",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Offers",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.ShopOfferView>),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "EquipmentOffers",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.EquipmentOfferView>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "SetName",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "SetCodes",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "PackPrice",
                ParameterType = typeof(int),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "PackCards",
                ParameterType = typeof(int),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };
        /// <summary>
        /// Cached accessor for the SideboardPlanView type info under this context's own options.
        /// </summary>
        public JsonTypeInfo<global::MtgAdventure.Core.Progression.SideboardPlanView> SideboardPlanView
        {
            // The first call asks Options.GetTypeInfo, which resolves the info through the
            // options' resolver and makes those options read-only; later calls return the cached
            // field. Concurrent first calls may each run GetTypeInfo, and the field keeps
            // whichever result is stored last.
            get => _SideboardPlanView ?? (_SideboardPlanView = (JsonTypeInfo<global::MtgAdventure.Core.Progression.SideboardPlanView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Progression.SideboardPlanView)));
        }

        /// <summary>
        /// Returns the metadata for SideboardPlanView, following the same converter check and
        /// stamping pattern as Create_ShopView.
        /// </summary>
        private JsonTypeInfo<global::MtgAdventure.Core.Progression.SideboardPlanView> Create_SideboardPlanView(JsonSerializerOptions options)
        {
            // A runtime converter for SideboardPlanView in the options replaces all of the
            // metadata below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Progression.SideboardPlanView>(options, out JsonTypeInfo<global::MtgAdventure.Core.Progression.SideboardPlanView> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Progression.SideboardPlanView>
                {
                    // args[0] is Against as ManaColor, args[1] Out, args[2] In and args[3]
                    // Problem. A JSON object without "Out" leaves args[1] null, and that null is
                    // passed to the constructor unless the options' required or nullability checks
                    // reject it first.
                    ObjectWithParameterizedConstructorCreator = args => new global::MtgAdventure.Core.Progression.SideboardPlanView(((global::MtgAdventure.Core.Rules.Mana.ManaColor)args[0]), ((global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>)args[1]), ((global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>)args[2]), ((global::System.String)args[3])),
                    PropertyMetadataInitializer = _ => SideboardPlanViewPropInit(options),
                    ConstructorParameterMetadataInitializer = SideboardPlanViewCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(global::MtgAdventure.Core.Progression.SideboardPlanView).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::MtgAdventure.Core.Rules.Mana.ManaColor), typeof(global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>), typeof(global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>), typeof(global::System.String)], null),
                    SerializeHandler = SideboardPlanViewSerializeHandler
                };

                // Combines the four-argument creator and the initializers with these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Progression.SideboardPlanView>(options, objectInfo);
                // The type sets no number-handling override, so the options' setting applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set on both the converter-backed and the metadata-backed info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds the four SideboardPlanView descriptors in constructor order; each setter throws
        /// because values come through the constructor.
        /// </summary>
        private static JsonPropertyInfo[] SideboardPlanViewPropInit(JsonSerializerOptions options)
        {
            // The length of 4 must match the slots filled below.
            var properties = new JsonPropertyInfo[4];
            // Against descriptor, slot 0.
            var info0 = new JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.Mana.ManaColor>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.SideboardPlanView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.SideboardPlanView)obj).Against,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Against",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.SideboardPlanView).GetProperty("Against", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Rules.Mana.ManaColor), [], null),
            };
            // Unlike the other three properties, Against gets no nullability flags, so
            // RespectNullableAnnotations adds no null checks for it.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::MtgAdventure.Core.Rules.Mana.ManaColor>(options, info0);
            // Out descriptor, slot 1, a string-to-int dictionary.
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.SideboardPlanView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.SideboardPlanView)obj).Out,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Out",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.SideboardPlanView).GetProperty("Out", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>), [], null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>>(options, info1);
            // Under RespectNullableAnnotations, a null Out dictionary fails on write and on read.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            // In descriptor, slot 2, of the same dictionary type as Out.
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.SideboardPlanView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.SideboardPlanView)obj).In,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "In",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.SideboardPlanView).GetProperty("In", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>), [], null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>>(options, info2);
            // In follows the same null rules as Out.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            // Problem descriptor, slot 3.
            var info3 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.SideboardPlanView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.SideboardPlanView)obj).Problem,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Problem",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.SideboardPlanView).GetProperty("Problem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info3);
            // Problem follows the same null rules as the other strings, and only when
            // RespectNullableAnnotations is on.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            // Returns the array in the order 0 Against, 1 Out, 2 In, 3 Problem.
            return properties;
        }
        /// <summary>
        /// Writes a SideboardPlanView as an object with the fixed order Against, Out, In, Problem.
        /// A null instance becomes the JSON literal null.
        /// </summary>
        private void SideboardPlanViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Progression.SideboardPlanView? value)
        {
            // The null check comes before WriteStartObject, so a null view produces a bare null
            // and not an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The name is written first because the nested Serialize call below writes only the
            // value.
            writer.WritePropertyName(PropName_against);
            // Against is written through the ManaColor type info and not by a direct write call,
            // so whatever converter that info carries decides how the color appears in JSON.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Against, ManaColor);
            writer.WritePropertyName(PropName_out);
            // Out and In share one dictionary handler because they have the same type; each entry
            // is written as a property whose value is the int count.
            IReadOnlyDictionaryStringInt32SerializeHandler(writer, value.Out);
            writer.WritePropertyName(PropName_in);
            // Same handler for In, written after Out so the member order stays fixed.
            IReadOnlyDictionaryStringInt32SerializeHandler(writer, value.In);
            // A null Problem is written as the JSON literal null, so the property is always
            // present.
            writer.WriteString(PropName_problem, value.Problem);
            // Closes the object; after this the writer is positioned for the next value at the
            // caller's level.
            writer.WriteEndObject();
        }
    }
}
