/*
 * Supplies System.Text.Json metadata for Operation, OperationResult, PendingDraw and
 * ReplacementEffectsOperation, so that these types are read and written through prebuilt tables.
 * Each Create_ method first checks whether the options hold a converter for the type. If one is
 * found, that converter is used. Otherwise the method builds object metadata from a property
 * table, a constructor parameter table, a creator delegate and, where one is given, a writer
 * method that emits JSON directly. The public type-info properties fetch their metadata from
 * Options on first use and cache it in backing fields. Init-only properties are filled during
 * reading only through creator arguments, because every property setter here throws.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Metadata = System.Text.Json.Serialization.Metadata;
using Reflection = System.Reflection;
#pragma warning disable
namespace MtgAdventure.Core.Rules
{
    internal sealed partial class OperationJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the Operation metadata. No creator of either kind and no writer method is given,
        /// so these metadata describe only the three properties listed by OperationPropInit.
        /// </summary>
        private Metadata.JsonTypeInfo<Operation> Create_Operation(JsonSerializerOptions options)
        {
            // If the options supply a converter for Operation, jsonTypeInfo comes from that
            // converter and the block below is skipped, so OperationPropInit is never called.
            if (!TryGetTypeInfoForRuntimeCustomConverter<Operation>(options, out var jsonTypeInfo))
            {
                // ObjectCreator and the parameterized creator are both null, so these metadata
                // give the serializer no way to make a new Operation while reading.
                JsonObjectInfoValues<Operation> info = new JsonObjectInfoValues<Operation>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (JsonSerializerContext _) => OperationPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null
                };
                // The property lambda captures options, so OperationPropInit builds its entries
                // against the same options this info is created with.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, info);
                // A null NumberHandling adds no type-level override, so the number handling set in
                // the options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set in both branches, including when a converter supplied the info, so the
            // metadata always record this context as their resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the entries in the fixed order Id, CauseId, BatchId. The array index is the
        /// order in which these metadata present the properties.
        /// </summary>
        private static Metadata.JsonPropertyInfo[] OperationPropInit(JsonSerializerOptions options)
        {
            // The size 3 must match the three slots filled below; an unfilled slot would leave a
            // null entry in the property list.
            Metadata.JsonPropertyInfo[] array = new Metadata.JsonPropertyInfo[3];
            // The getter casts the boxed object to Operation, so it works only for objects of
            // Operation or a type assignable to it.
            JsonPropertyInfoValues<int> info = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = (object obj) => ((global::MtgAdventure.Core.Rules.Operation)obj).Id,
                Setter = delegate
                {
                    // Id is init-only, so calling this setter throws InvalidOperationException. Id
                    // reaches a new object only through a creator argument, as args[7] does in
                    // Create_ReplacementEffectsOperation.
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("Id", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null)
            };
            array[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
            // CauseId is int?, so a JSON null maps to a null CauseId instead of failing as it
            // would for a plain int.
            JsonPropertyInfoValues<int?> info2 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = (object obj) => ((global::MtgAdventure.Core.Rules.Operation)obj).CauseId,
                Setter = delegate
                {
                    // The same init-only guard as Id applies; the ReplacementEffectsOperation
                    // creator fills CauseId from args[8] instead.
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CauseId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("CauseId", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int?), Type.EmptyTypes, null)
            };
            array[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // BatchId mirrors Id: it is a plain int, and it is set only through a creator, which
            // for ReplacementEffectsOperation is args[9].
            JsonPropertyInfoValues<int> info3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Operation),
                Converter = null,
                Getter = (object obj) => ((global::MtgAdventure.Core.Rules.Operation)obj).BatchId,
                Setter = delegate
                {
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BatchId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::MtgAdventure.Core.Rules.Operation).GetProperty("BatchId", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null)
            };
            array[2] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            return array;
        }

        /// <summary>
        /// The first access asks Options for the OperationResult metadata and stores it in
        /// _OperationResult; later accesses return the stored value. The cast through object turns
        /// the untyped result into the generic form and throws if the types differ. The ! only
        /// silences nullability warnings.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<OperationResult> OperationResult => _OperationResult ?? (_OperationResult = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<OperationResult>)(object)Options.GetTypeInfo(typeof(OperationResult)))!;

        /// <summary>
        /// Builds the OperationResult metadata. During reading, property values are collected into
        /// args by parameter position, and the creator then calls the three-argument constructor
        /// once.
        /// </summary>
        private Metadata.JsonTypeInfo<OperationResult> Create_OperationResult(JsonSerializerOptions options)
        {
            // A converter for OperationResult found in the options replaces all of the metadata
            // below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<OperationResult>(options, out var jsonTypeInfo))
            {
                // The casts on args[0], args[1] and args[2] rely on OperationResultCtorParamInit
                // giving positions 0, 1 and 2 the types int, int? and IReadOnlyList<int>.
                // Reordering one list without the other fails at run time with
                // InvalidCastException. The attribute factory looks up that same constructor by
                // its exact parameter types, including non-public constructors.
                JsonObjectInfoValues<OperationResult> info = new JsonObjectInfoValues<OperationResult>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = (object[] args) => new OperationResult((int)args[0], (int?)args[1], (IReadOnlyList<int>)args[2]),
                    PropertyMetadataInitializer = (JsonSerializerContext _) => OperationResultPropInit(options),
                    ConstructorParameterMetadataInitializer = OperationResultCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(global::MtgAdventure.Core.Rules.OperationResult).GetConstructor(Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, new Type[3]
                    {
                        typeof(int),
                        typeof(int?),
                        typeof(IReadOnlyList<int>)
                    }, null),
                    SerializeHandler = OperationResultSerializeHandler
                };
                // Because a SerializeHandler is supplied, writing can use
                // OperationResultSerializeHandler directly when the options allow that path;
                // otherwise the property entries are used.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The entries follow the order Amount, ObjectId, Order, which is the same as the
        /// constructor positions and the order the writer method emits.
        /// </summary>
        private static Metadata.JsonPropertyInfo[] OperationResultPropInit(JsonSerializerOptions options)
        {
            Metadata.JsonPropertyInfo[] array = new Metadata.JsonPropertyInfo[3];
            JsonPropertyInfoValues<int> info = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(OperationResult),
                Converter = null,
                Getter = (object obj) => ((OperationResult)obj).Amount,
                Setter = delegate
                {
                    // Amount is init-only; it reaches a new OperationResult only as constructor
                    // argument 0.
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Amount",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(OperationResult).GetProperty("Amount", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null)
            };
            array[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
            // ObjectId is int?, and its constructor parameter defaults to null, so an absent or
            // null value leaves ObjectId empty.
            JsonPropertyInfoValues<int?> info2 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(OperationResult),
                Converter = null,
                Getter = (object obj) => ((OperationResult)obj).ObjectId,
                Setter = delegate
                {
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ObjectId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(OperationResult).GetProperty("ObjectId", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int?), Type.EmptyTypes, null)
            };
            array[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // No line here marks Order as non-nullable, unlike AppliedSources in
            // PendingDrawPropInit, so a null Order is not rejected by nullability checks.
            JsonPropertyInfoValues<IReadOnlyList<int>> info3 = new JsonPropertyInfoValues<IReadOnlyList<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(OperationResult),
                Converter = null,
                Getter = (object obj) => ((OperationResult)obj).Order,
                Setter = delegate
                {
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Order",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(OperationResult).GetProperty("Order", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(IReadOnlyList<int>), Type.EmptyTypes, null)
            };
            array[2] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            return array;
        }

        /// <summary>
        /// Writes one JSON object with the fields in the fixed order Amount, ObjectId, Order. It
        /// uses the pre-encoded name fields of the context and does no per-property converter
        /// lookup for Amount.
        /// </summary>
        private void OperationResultSerializeHandler(Utf8JsonWriter writer, OperationResult? value)
        {
            // A null reference is written as JSON null rather than as an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The int is written straight as a number. For example, an Amount of 3 gives the
            // Amount name field followed by 3.
            writer.WriteNumber(PropName_amount, value.Amount);
            // The name is written separately because the Serialize call below writes only a value.
            writer.WritePropertyName(PropName_object_id);
            // The nullable int goes through the NullableInt32 metadata: an ObjectId of 7 writes 7,
            // and a null ObjectId writes null.
            JsonSerializer.Serialize(writer, value.ObjectId, NullableInt32);
            writer.WritePropertyName(PropName_order);
            // The list is written by the shared list writer of the context, which other types
            // reuse, as PendingDraw does for AppliedSources.
            IReadOnlyListInt32SerializeHandler(writer, value.Order);
            writer.WriteEndObject();
        }

        /// <summary>
        /// This is the parameter table for the OperationResult constructor. Every parameter has a
        /// default, so a partial object still builds. For example, JSON carrying only ObjectId 5
        /// yields new OperationResult(0, 5, null).
        /// </summary>
        private static Metadata.JsonParameterInfoValues[] OperationResultCtorParamInit() => new Metadata.JsonParameterInfoValues[3]
        {
            new Metadata.JsonParameterInfoValues
            {
                // The parameter names equal the property names Amount, ObjectId and Order, which
                // is how JSON fields bound to those properties reach positions 0, 1 and 2.
                Name = "Amount",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = true,
                DefaultValue = 0,
                IsNullable = false
            },
            new Metadata.JsonParameterInfoValues
            {
                Name = "ObjectId",
                ParameterType = typeof(int?),
                Position = 1,
                HasDefaultValue = true,
                DefaultValue = null,
                IsNullable = true
            },
            new Metadata.JsonParameterInfoValues
            {
                Name = "Order",
                ParameterType = typeof(IReadOnlyList<int>),
                Position = 2,
                HasDefaultValue = true,
                DefaultValue = null,
                IsNullable = true
            }
        };

        /// <summary>
        /// This uses the same cache-on-first-use pattern as the OperationResult property, with
        /// _PendingDraw as the backing field.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<PendingDraw> PendingDraw => _PendingDraw ?? (_PendingDraw = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<PendingDraw>)(object)Options.GetTypeInfo(typeof(PendingDraw)))!;

        /// <summary>
        /// Builds the PendingDraw metadata around a four-argument constructor, with a direct writer
        /// in PendingDrawSerializeHandler.
        /// </summary>
        private Metadata.JsonTypeInfo<PendingDraw> Create_PendingDraw(JsonSerializerOptions options)
        {
            // A converter for PendingDraw found in the options takes over and skips the object
            // metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<PendingDraw>(options, out var jsonTypeInfo))
            {
                // args[0], args[1] and args[2] are the ints Seat, CallerItemId and OwnerItemId,
                // and args[3] is the list. The casts must match the positions in
                // PendingDrawCtorParamInit.
                JsonObjectInfoValues<PendingDraw> info = new JsonObjectInfoValues<PendingDraw>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = (object[] args) => new PendingDraw((int)args[0], (int)args[1], (int)args[2], (IReadOnlyList<int>)args[3]),
                    PropertyMetadataInitializer = (JsonSerializerContext _) => PendingDrawPropInit(options),
                    ConstructorParameterMetadataInitializer = PendingDrawCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(PendingDraw).GetConstructor(Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, new Type[4]
                    {
                        typeof(int),
                        typeof(int),
                        typeof(int),
                        typeof(IReadOnlyList<int>)
                    }, null),
                    SerializeHandler = PendingDrawSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns four entries in constructor order: Seat, CallerItemId, OwnerItemId,
        /// AppliedSources.
        /// </summary>
        private static Metadata.JsonPropertyInfo[] PendingDrawPropInit(JsonSerializerOptions options)
        {
            // The array size 4 must match the four slots filled below.
            Metadata.JsonPropertyInfo[] array = new Metadata.JsonPropertyInfo[4];
            JsonPropertyInfoValues<int> info = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PendingDraw),
                Converter = null,
                Getter = (object obj) => ((PendingDraw)obj).Seat,
                Setter = delegate
                {
                    // All four PendingDraw properties are init-only, so their values come in only
                    // through the creator arguments.
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Seat",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PendingDraw).GetProperty("Seat", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null)
            };
            array[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
            JsonPropertyInfoValues<int> info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PendingDraw),
                Converter = null,
                Getter = (object obj) => ((PendingDraw)obj).CallerItemId,
                Setter = delegate
                {
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CallerItemId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PendingDraw).GetProperty("CallerItemId", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null)
            };
            array[1] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            JsonPropertyInfoValues<int> info3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PendingDraw),
                Converter = null,
                Getter = (object obj) => ((PendingDraw)obj).OwnerItemId,
                Setter = delegate
                {
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OwnerItemId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PendingDraw).GetProperty("OwnerItemId", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null)
            };
            array[2] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            JsonPropertyInfoValues<IReadOnlyList<int>> info4 = new JsonPropertyInfoValues<IReadOnlyList<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PendingDraw),
                Converter = null,
                Getter = (object obj) => ((PendingDraw)obj).AppliedSources,
                Setter = delegate
                {
                    throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode.");
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppliedSources",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PendingDraw).GetProperty("AppliedSources", Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, typeof(IReadOnlyList<int>), Type.EmptyTypes, null)
            };
            array[3] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            // AppliedSources is marked as non-nullable for both reading and writing. When the
            // options respect nullable annotations, writing a PendingDraw whose AppliedSources is
            // null, or reading a JSON null into it, throws instead of passing null through.
            array[3].IsGetNullable = false;
            array[3].IsSetNullable = false;
            return array;
        }

        /// <summary>
        /// Writes a PendingDraw as one object with the fields in the order Seat, CallerItemId,
        /// OwnerItemId, AppliedSources. A null reference becomes JSON null.
        /// </summary>
        private void PendingDrawSerializeHandler(Utf8JsonWriter writer, PendingDraw? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The three int fields are written directly as numbers, in the same order as the
            // constructor parameters.
            writer.WriteNumber(PropName_seat, value.Seat);
            writer.WriteNumber(PropName_caller_item_id, value.CallerItemId);
            writer.WriteNumber(PropName_owner_item_id, value.OwnerItemId);
            // The name is written first; the shared list writer then emits only the value.
            writer.WritePropertyName(PropName_applied_sources);
            IReadOnlyListInt32SerializeHandler(writer, value.AppliedSources);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Unlike the OperationResult table, none of the four PendingDraw parameters declares a
        /// default, and all of them are marked non-nullable.
        /// </summary>
        private static Metadata.JsonParameterInfoValues[] PendingDrawCtorParamInit() => new Metadata.JsonParameterInfoValues[4]
        {
            new Metadata.JsonParameterInfoValues
            {
                // Name and Position must stay aligned with the args casts in Create_PendingDraw:
                // Seat goes to position 0, CallerItemId to 1, OwnerItemId to 2 and AppliedSources
                // to 3.
                Name = "Seat",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new Metadata.JsonParameterInfoValues
            {
                Name = "CallerItemId",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new Metadata.JsonParameterInfoValues
            {
                Name = "OwnerItemId",
                ParameterType = typeof(int),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new Metadata.JsonParameterInfoValues
            {
                Name = "AppliedSources",
                ParameterType = typeof(IReadOnlyList<int>),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };

        /// <summary>
        /// Caches the ReplacementEffectsOperation metadata in _ReplacementEffectsOperation on first
        /// access, using the same cast and cache steps as the OperationResult property.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<ReplacementEffectsOperation> ReplacementEffectsOperation => _ReplacementEffectsOperation ?? (_ReplacementEffectsOperation = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<ReplacementEffectsOperation>)(object)Options.GetTypeInfo(typeof(ReplacementEffectsOperation)))!;

        /// <summary>
        /// Builds the ReplacementEffectsOperation metadata. The object is made from a
        /// seven-argument constructor plus three init-only values that are set after construction.
        /// </summary>
        private Metadata.JsonTypeInfo<ReplacementEffectsOperation> Create_ReplacementEffectsOperation(JsonSerializerOptions options)
        {
            // A converter for ReplacementEffectsOperation found in the options takes precedence,
            // and the creator below is then not used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<ReplacementEffectsOperation>(options, out var jsonTypeInfo))
            {
                // The creator passes args[0] to args[6] to the constructor as int, int, string,
                // int, int?, int?, int. It then sets Id, CauseId and BatchId from args[7], args[8]
                // and args[9] in an object initializer, because their property setters throw. The
                // args array must therefore hold at least ten values in this order; an array of
                // length seven would throw IndexOutOfRangeException at args[7]. The string cast on
                // args[2] accepts null.
                JsonObjectInfoValues<ReplacementEffectsOperation> info = new JsonObjectInfoValues<ReplacementEffectsOperation>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = (object[] args) => new ReplacementEffectsOperation((int)args[0], (int)args[1], (string)args[2], (int)args[3], (int?)args[4], (int?)args[5], (int)args[6])
                    {
                        Id = (int)args[7],
                        CauseId = (int?)args[8],
                        BatchId = (int)args[9]
                    },
                    PropertyMetadataInitializer = (JsonSerializerContext _) => ReplacementEffectsOperationPropInit(options),
                    ConstructorParameterMetadataInitializer = ReplacementEffectsOperationCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(global::MtgAdventure.Core.Rules.ReplacementEffectsOperation).GetConstructor(Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic, null, new Type[7]
                    {
                        typeof(int),
                        typeof(int),
                        typeof(string),
                        typeof(int),
                        typeof(int?),
                        typeof(int?),
                        typeof(int)
                    }, null),
                    SerializeHandler = ReplacementEffectsOperationSerializeHandler
                };
                // The property lambda and ReplacementEffectsOperationCtorParamInit supply the
                // entries whose positions feed the args array used by the creator.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            // The context is recorded as the resolver for this metadata, whether it came from the
            // block above or from a converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
