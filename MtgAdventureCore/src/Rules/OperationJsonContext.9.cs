/*
 * Supplies System.Text.Json metadata and direct writers for two operation records,
 * ReplaceOperation and ResolveEffectOperation, as one part of a partial serializer context. For
 * ReplaceOperation it builds nine property descriptors and nine matching constructor-parameter
 * descriptors. It also writes ReplaceOperation instances straight to a Utf8JsonWriter in a fixed
 * property order, handing nested values to sibling handlers or to type infos held by the context.
 * For ResolveEffectOperation it caches a type info on first use and, when the options supply no
 * custom converter, builds object metadata whose creator calls a two-argument constructor and then
 * sets four more members. Deserialization matches parameters to properties by name and fills the
 * creator's argument array by parameter position, so the descriptor arrays must agree.
 */
namespace MtgAdventure.Core.Rules;

internal sealed partial class OperationJsonContext
    : System.Text.Json.Serialization.JsonSerializerContext
    , System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// The cached JsonTypeInfo for <see cref="ResolveEffectOperation"/>.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<ResolveEffectOperation> ResolveEffectOperation => _ResolveEffectOperation ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<ResolveEffectOperation>)Options.GetTypeInfo(typeof(ResolveEffectOperation));

    /// <summary>
    /// Builds the property list for ReplaceOperation. Slots 0 to 5 are the six properties declared
    /// on ReplaceOperation, and slots 6 to 8 are Id, CauseId and BatchId read through Operation.
    /// The slot order follows the Position values in ReplaceOperationCtorParamInit, so adding or
    /// moving a property means changing both methods together.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ReplaceOperationPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        // The length must equal the number of descriptors filled below. A smaller array throws on
        // assignment, and a larger one leaves null slots in the returned list.
        var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];

        // The getter casts the boxed instance to ReplaceOperation. The setter always throws
        // because the property is init-only, so reading JSON must set Event through the
        // constructor rather than through this setter. Converter = null means the converter for
        // GameEvent comes from the options.
        var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<GameEvent>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ReplaceOperation),
            Converter = null,
            Getter = static obj => ((ReplaceOperation)obj).Event,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Event",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ReplaceOperation).GetProperty("Event", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(GameEvent), System.Array.Empty<System.Type>(), null)};
        // Binds the descriptor to these options. Any converter the options hold for the property
        // type is used from this point on.
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<GameEvent>(options, info0);
        // Marks Event as not accepting null in either direction. When the options enforce nullable
        // annotations, a null Event is rejected both on write and on read.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        // Applied and Order share the type IReadOnlyList<ReplacementKey> and are handled the same
        // way. They differ only in their getter and in the name they match.
        var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<ReplacementKey>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ReplaceOperation),
            Converter = null,
            Getter = static obj => ((ReplaceOperation)obj).Applied,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Applied",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ReplaceOperation).GetProperty("Applied", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IReadOnlyList<ReplacementKey>), System.Array.Empty<System.Type>(), null)};
        // Like the Event slot, the list properties are marked non-nullable just below, so an
        // enforcing configuration rejects a JSON null for them rather than passing one to the
        // constructor.
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IReadOnlyList<ReplacementKey>>(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        var info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<ReplacementKey>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ReplaceOperation),
            Converter = null,
            Getter = static obj => ((ReplaceOperation)obj).Order,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Order",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ReplaceOperation).GetProperty("Order", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IReadOnlyList<ReplacementKey>), System.Array.Empty<System.Type>(), null)};
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IReadOnlyList<ReplacementKey>>(options, info2);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;

        // Proposal is typed as the base Operation, the same type that declares Id, CauseId and
        // BatchId further down. One ReplaceOperation therefore nests a full operation object
        // inside itself.
        var info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<Operation>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ReplaceOperation),
            Converter = null,
            Getter = static obj => ((ReplaceOperation)obj).Proposal,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Proposal",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ReplaceOperation).GetProperty("Proposal", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Operation), System.Array.Empty<System.Type>(), null)};
        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<Operation>(options, info3);
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;

        // Reflectors is a list of plain integers, and Redirections in the next slot is a list of
        // DamageRedirection. Both follow the same non-nullable pattern as the lists above.
        var info4 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<int>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ReplaceOperation),
            Converter = null,
            Getter = static obj => ((ReplaceOperation)obj).Reflectors,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Reflectors",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ReplaceOperation).GetProperty("Reflectors", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IReadOnlyList<int>), System.Array.Empty<System.Type>(), null)};
        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IReadOnlyList<int>>(options, info4);
        properties[4].IsGetNullable = false;
        properties[4].IsSetNullable = false;

        var info5 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<DamageRedirection>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ReplaceOperation),
            Converter = null,
            Getter = static obj => ((ReplaceOperation)obj).Redirections,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Redirections",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ReplaceOperation).GetProperty("Redirections", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IReadOnlyList<DamageRedirection>), System.Array.Empty<System.Type>(), null)};
        properties[5] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IReadOnlyList<DamageRedirection>>(options, info5);
        properties[5].IsGetNullable = false;
        properties[5].IsSetNullable = false;

        // The last three slots use DeclaringType Operation, and their getters cast to Operation.
        // These members are inherited, so every type that derives from Operation repeats these
        // three descriptors.
        var info6 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Operation),
            Converter = null,
            Getter = static obj => ((Operation)obj).Id,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Operation).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<System.Type>(), null)};
        // No nullability flags are set for the int slots because a value type can never hold null.
        // CauseId is int?, so its null handling comes from the nullable type itself.
        properties[6] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info6);

        var info7 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Operation),
            Converter = null,
            Getter = static obj => ((Operation)obj).CauseId,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CauseId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Operation).GetProperty("CauseId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int?), System.Array.Empty<System.Type>(), null)};
        // CauseId is the only nullable member of ReplaceOperation. When it has no value it
        // round-trips as a JSON null.
        properties[7] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info7);

        var info8 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Operation),
            Converter = null,
            Getter = static obj => ((Operation)obj).BatchId,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "BatchId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Operation).GetProperty("BatchId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<System.Type>(), null)};
        // BatchId fills the final slot, index 8, which matches the last constructor-parameter
        // Position.
        properties[8] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

        return properties;
    }

    /// <summary>
    /// Writes a ReplaceOperation without going through the property descriptors. A null instance
    /// becomes a JSON null. Otherwise it writes one object in a fixed order: event, applied, order,
    /// proposal, reflectors, redirections, then id, cause_id and batch_id. The encoded names come
    /// from the context's PropName_ fields.
    /// </summary>
    private void ReplaceOperationSerializeHandler(System.Text.Json.Utf8JsonWriter writer, ReplaceOperation? value)
    {
        // Handling null here lets callers pass the value straight in, without checking it first.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        writer.WritePropertyName(PropName_event);
        // Nested values go to the context's own type-specific handlers. Each of those starts with
        // the same null check, so a null list or event is written as null rather than throwing
        // here.
        GameEventSerializeHandler(writer, value.Event);
        writer.WritePropertyName(PropName_applied);
        IReadOnlyListReplacementKeySerializeHandler(writer, value.Applied);
        writer.WritePropertyName(PropName_order);
        IReadOnlyListReplacementKeySerializeHandler(writer, value.Order);
        writer.WritePropertyName(PropName_proposal);
        // Proposal is written through JsonSerializer with the context's Operation type info
        // instead of a direct handler. Whatever metadata Operation resolves to under these options
        // therefore controls how the nested operation is written.
        System.Text.Json.JsonSerializer.Serialize(writer, value.Proposal, this.Operation);
        writer.WritePropertyName(PropName_reflectors);
        IReadOnlyListInt32SerializeHandler(writer, value.Reflectors);
        writer.WritePropertyName(PropName_redirections);
        IReadOnlyListDamageRedirectionSerializeHandler(writer, value.Redirections);
        // Id and BatchId are plain ints, so each name and value pair is written in one call.
        writer.WriteNumber(PropName_id, value.Id);
        writer.WritePropertyName(PropName_cause_id);
        // CauseId goes through the NullableInt32 type info, which writes a number when a value is
        // present and null otherwise.
        System.Text.Json.JsonSerializer.Serialize(writer, value.CauseId, NullableInt32);
        writer.WriteNumber(PropName_batch_id, value.BatchId);

        writer.WriteEndObject();
    }

    /// <summary>
    /// Describes how the nine values reach a new ReplaceOperation. Positions 0 to 5 are real
    /// constructor arguments. Positions 6 to 8 are flagged IsMemberInitializer, meaning they are
    /// assigned in an object initializer after construction, in the same way the
    /// ResolveEffectOperation creator further down sets its members. Each Position is the index
    /// into the argument array passed to the creator.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ReplaceOperationCtorParamInit() =>
        new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // The six constructor parameters have no default values and are all non-nullable.
                // Their names equal the property names, which is how JSON properties bind to them.
                Name = "Event",
                ParameterType = typeof(GameEvent),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Applied",
                ParameterType = typeof(System.Collections.Generic.IReadOnlyList<ReplacementKey>),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Order",
                ParameterType = typeof(System.Collections.Generic.IReadOnlyList<ReplacementKey>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Proposal",
                ParameterType = typeof(Operation),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Reflectors",
                ParameterType = typeof(System.Collections.Generic.IReadOnlyList<int>),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Redirections",
                ParameterType = typeof(System.Collections.Generic.IReadOnlyList<DamageRedirection>),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Id",
                ParameterType = typeof(int),
                Position = 6,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "CauseId",
                ParameterType = typeof(int?),
                Position = 7,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "BatchId",
                ParameterType = typeof(int),
                Position = 8,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

    /// <summary>
    /// Returns the type info for ResolveEffectOperation. If the options carry a custom converter
    /// for this type, the info built around that converter is used unchanged. Otherwise object
    /// metadata is assembled here. In both cases this context is recorded as the resolver.
    /// </summary>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<ResolveEffectOperation> Create_ResolveEffectOperation(System.Text.Json.JsonSerializerOptions options)
    {
        // The check must come first so that a converter added through the options replaces the
        // metadata defined below, instead of being ignored.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ResolveEffectOperation>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<ResolveEffectOperation> jsonTypeInfo))
        {
            // ObjectCreator is null, so no parameterless construction is possible, and every
            // instance comes from the parameterized creator. In that creator, args[0] and args[1]
            // go to the constructor and args[2] to args[5] fill IsPayment, Id, CauseId and
            // BatchId. For example, args {3, 7, true, 12, null, 4} gives new
            // ResolveEffectOperation(3, 7) with IsPayment true, Id 12, CauseId null and BatchId 4.
            // The unboxing casts require each slot to hold exactly that type.
            var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<ResolveEffectOperation>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new ResolveEffectOperation((int)args[0], (int)args[1]) { IsPayment = (bool)args[2], Id = (int)args[3], CauseId = (int?)args[4], BatchId = (int)args[5] },
                PropertyMetadataInitializer = _ => ResolveEffectOperationPropInit(options),
                ConstructorParameterMetadataInitializer = ResolveEffectOperationCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(ResolveEffectOperation).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(int), typeof(int) }, null),
                SerializeHandler = ResolveEffectOperationSerializeHandler
            };

            // Combines the creator, the property and parameter initializers and the direct
            // serialize handler into a single type info tied to these options.
            jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<ResolveEffectOperation>(options, objectInfo);
            // A null NumberHandling sets no override for this type, so the setting in the options
            // applies.
            jsonTypeInfo.NumberHandling = null;
        }

        // Records this context as the resolver that produced the info, including when it came from
        // the custom-converter branch.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
