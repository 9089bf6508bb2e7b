/*
 * Supplies System.Text.Json with precomputed serialization metadata for WorldView and the types
 * reachable from it, set up so property names come out in lower snake case and enums as strings.
 * Each supported type gets a nullable cache field, a public property that on first read asks
 * Options.GetTypeInfo for that type and keeps the cast result, and a Create_ method that builds
 * the metadata. Every Create_ method first defers to a converter registered at runtime in the
 * options. Only when none exists does it build its own info: a built-in converter for primitives,
 * a string enum converter for enums, or constructor-based object metadata for QuestMarkerView and
 * RegionBiome. Object metadata pairs a property list with a constructor-parameter list whose
 * positions must agree, plus a handler that writes the object directly.
 */
#pragma warning disable CS8765 // Nullability of type doesn't match overridden member (possibly due to nullability attributes).
#nullable disable

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using MtgAdventure.Core.Campaign;
using MtgAdventure.Core.Dungeons;
using MtgAdventure.Core.Quests;
using MtgAdventure.Core.Regions;
using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.World;

[JsonSerializable(typeof(global::MtgAdventure.Core.World.WorldView))]
[JsonSourceGenerationOptions(UseStringEnumConverter = true, PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower)]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.14.42308")]
internal sealed partial class WorldJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// These are cache slots for the remaining types in WorldView's graph, including the
    /// IReadOnlyList shapes its collections use; each one stays null until something assigns it.
    /// </summary>
    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColor>? _ManaColor;
    private JsonTypeInfo<global::System.Nullable<global::MtgAdventure.Core.Rules.Mana.ManaColor>>? _NullableManaColor;
    private JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColors>? _ManaColors;
    private JsonTypeInfo<global::MtgAdventure.Core.World.AvatarActivity>? _AvatarActivity;
    private JsonTypeInfo<global::MtgAdventure.Core.World.CampaignView>? _CampaignView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.DungeonEntranceView>? _DungeonEntranceView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.DungeonView>? _DungeonView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.EntityKind>? _EntityKind;
    private JsonTypeInfo<global::MtgAdventure.Core.World.EntityView>? _EntityView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.GridPosition>? _GridPosition;
    private JsonTypeInfo<global::MtgAdventure.Core.World.MonsterRole>? _MonsterRole;
    private JsonTypeInfo<global::MtgAdventure.Core.World.PartyMarkerView>? _PartyMarkerView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.RegionView>? _RegionView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.StandingView>? _StandingView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.Terrain>? _Terrain;
    private JsonTypeInfo<global::MtgAdventure.Core.World.TownStateView>? _TownStateView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.WizardView>? _WizardView;
    private JsonTypeInfo<global::MtgAdventure.Core.World.WorldView>? _WorldView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Regions.RegionBiome>>? _IReadOnlyListRegionBiome;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.DungeonEntranceView>>? _IReadOnlyListDungeonEntranceView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.EntityView>>? _IReadOnlyListEntityView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.GridPosition>>? _IReadOnlyListGridPosition;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.PartyMarkerView>>? _IReadOnlyListPartyMarkerView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.RegionView>>? _IReadOnlyListRegionView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.StandingView>>? _IReadOnlyListStandingView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.TownStateView>>? _IReadOnlyListTownStateView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.World.WizardView>>? _IReadOnlyListWizardView;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>>? _IReadOnlyListString;
    private JsonTypeInfo<int>? _Int32;
    private JsonTypeInfo<long>? _Int64;
    private JsonTypeInfo<string>? _String;
    private JsonTypeInfo<ulong>? _UInt64;

    private JsonTypeInfo<bool>? _Boolean;
    public JsonTypeInfo<bool> Boolean
    {
        // The ??= stores the first result, so later reads skip the options lookup. The cast holds
        // because GetTypeInfo(typeof(bool)) yields the JsonTypeInfo<bool> for that type. Two
        // threads reading at once can both do the lookup, and the last assignment is the one kept.
        get => _Boolean ??= (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
    }

    private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
    {
        // A converter for bool added to the options at runtime takes precedence: the helper builds
        // the info around that converter and returns true, so the built-in BooleanConverter below
        // is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
        }

        // This is set on both branches, so the info is tagged as produced by this context whether
        // it wraps a runtime converter or the built-in one.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<double>? _Double;
    public JsonTypeInfo<double> Double
    {
        get => _Double ??= (JsonTypeInfo<double>)Options.GetTypeInfo(typeof(double));
    }

    private JsonTypeInfo<double> Create_Double(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out JsonTypeInfo<double> jsonTypeInfo))
        {
            // This follows the same pattern as Boolean. Under the default strict number handling,
            // writing NaN or infinity fails unless the options allow named floating-point
            // literals.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<double>(options, JsonMetadataServices.DoubleConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Campaign.CampaignOutcome>? _CampaignOutcome;
    public JsonTypeInfo<global::MtgAdventure.Core.Campaign.CampaignOutcome> CampaignOutcome
    {
        get => _CampaignOutcome ??= (JsonTypeInfo<global::MtgAdventure.Core.Campaign.CampaignOutcome>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Campaign.CampaignOutcome));
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Campaign.CampaignOutcome> Create_CampaignOutcome(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Campaign.CampaignOutcome>(options, out JsonTypeInfo<global::MtgAdventure.Core.Campaign.CampaignOutcome> jsonTypeInfo))
        {
            // The string enum converter is expanded against the options, and the final true asks
            // for a check that it can convert CampaignOutcome. It writes each value by its
            // declared member name, which the snake_case property policy does not touch. On read
            // it accepts names and, by default, integer values too.
            JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Campaign.CampaignOutcome), new JsonStringEnumConverter<global::MtgAdventure.Core.Campaign.CampaignOutcome>(), options, true);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Campaign.CampaignOutcome>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Campaign.TownStatus>? _TownStatus;
    public JsonTypeInfo<global::MtgAdventure.Core.Campaign.TownStatus> TownStatus
    {
        get => _TownStatus ??= (JsonTypeInfo<global::MtgAdventure.Core.Campaign.TownStatus>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Campaign.TownStatus));
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Campaign.TownStatus> Create_TownStatus(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Campaign.TownStatus>(options, out JsonTypeInfo<global::MtgAdventure.Core.Campaign.TownStatus> jsonTypeInfo))
        {
            // TownStatus gets the same string-enum handling as CampaignOutcome, so town states
            // appear by member name.
            JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Campaign.TownStatus), new JsonStringEnumConverter<global::MtgAdventure.Core.Campaign.TownStatus>(), options, true);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Campaign.TownStatus>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Quests.QuestMarkerView>>? _IReadOnlyListQuestMarkerView;
    private JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestMarkerView>? _QuestMarkerView;
    public JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestMarkerView> QuestMarkerView
    {
        // This is a cached lookup like the others. The QuestMarkerView write handler reads the
        // sibling QuestKind property, so the enum info for kind is resolved through the same
        // options.
        get => _QuestMarkerView ??= (JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestMarkerView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Quests.QuestMarkerView));
    }

    /// <summary>
    /// These flags let the attribute-provider lambdas find instance constructors and properties
    /// whether they are public or not. The lambdas are only stored in the metadata, so the
    /// reflection runs later, if at all.
    /// </summary>
    private const BindingFlags InstanceMemberBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    private JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestMarkerView> Create_QuestMarkerView(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Quests.QuestMarkerView>(options, out JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestMarkerView> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Quests.QuestMarkerView>
            {
                // No parameterless creator is given, so reading through this metadata always goes
                // through the four-argument constructor. The args array follows the Position
                // values in QuestMarkerViewCtorParamInit. For example, JSON with quest_id 3, x 5
                // and y 7 yields args[0] = 3, args[2] = 5 and args[3] = 7. Those values reach the
                // constructor as its first, third and fourth arguments.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Quests.QuestMarkerView((int)args[0], (global::MtgAdventure.Core.Quests.QuestKind)args[1], (int)args[2], (int)args[3]),
                PropertyMetadataInitializer = _ => QuestMarkerViewPropInit(options),
                ConstructorParameterMetadataInitializer = QuestMarkerViewCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestMarkerView).GetConstructor(InstanceMemberBindingFlags, null, [typeof(int), typeof(global::MtgAdventure.Core.Quests.QuestKind), typeof(int), typeof(int)], null),
                SerializeHandler = QuestMarkerViewSerializeHandler,
            };

            // The property and parameter lists are supplied through the initializer lambdas above
            // rather than built here.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null NumberHandling leaves numeric reading and writing to the options' own
            // setting.
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// This builds one entry per public property, in the order QuestId, Kind, X, Y. PropertyName
    /// keeps the CLR name and JsonPropertyName stays null, so the snake_case_lower policy derives
    /// the JSON name: QuestId becomes quest_id and X becomes x.
    /// </summary>
    private static JsonPropertyInfo[] QuestMarkerViewPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[4];

        {
            // The setter throws because QuestId is init-only. Deserialization therefore has to
            // bind it through the constructor parameter of the same name. A null Converter means
            // the options' int converter is used.
            var propertyInfo = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestMarkerView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestMarkerView)obj).QuestId,
                Setter = static (obj, value) => throw new InvalidOperationException("""
Setting init-only properties is not supported in source generation mode.
"""),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "QuestId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestMarkerView).GetProperty("QuestId", InstanceMemberBindingFlags, null, typeof(int), [], null),
            };

            // The slot index fixes this member's place in the metadata order. The four assignments
            // fill indices 0 to 3 with no gaps.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, propertyInfo);
        }

        {
            // Kind has no converter of its own, so it resolves to the options' info for QuestKind.
            // That is the string enum info from Create_QuestKind unless a runtime converter
            // overrides it.
            var propertyInfo = new JsonPropertyInfoValues<global::MtgAdventure.Core.Quests.QuestKind>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestMarkerView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestMarkerView)obj).Kind,
                Setter = static (obj, value) => throw new InvalidOperationException("""
Setting init-only properties is not supported in source generation mode.
"""),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Kind",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestMarkerView).GetProperty("Kind", InstanceMemberBindingFlags, null, typeof(global::MtgAdventure.Core.Quests.QuestKind), [], null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::MtgAdventure.Core.Quests.QuestKind>(options, propertyInfo);
        }

        {
            // X and Y repeat the init-only int pattern of QuestId: they are read through the
            // getter and bound through their constructor parameters.
            var propertyInfo = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestMarkerView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestMarkerView)obj).X,
                Setter = static (obj, value) => throw new InvalidOperationException("""
Setting init-only properties is not supported in source generation mode.
"""),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "X",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestMarkerView).GetProperty("X", InstanceMemberBindingFlags, null, typeof(int), [], null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, propertyInfo);
        }

        {
            var propertyInfo = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Quests.QuestMarkerView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Quests.QuestMarkerView)obj).Y,
                Setter = static (obj, value) => throw new InvalidOperationException("""
Setting init-only properties is not supported in source generation mode.
"""),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Y",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Quests.QuestMarkerView).GetProperty("Y", InstanceMemberBindingFlags, null, typeof(int), [], null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, propertyInfo);
        }

        return properties;
    }

    private void QuestMarkerViewSerializeHandler(Utf8JsonWriter writer, global::MtgAdventure.Core.Quests.QuestMarkerView? value)
    {
        // A null reference is written as JSON null rather than as an empty object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        // The members are written directly in the fixed order quest_id, kind, x, y, using the
        // PropName_ fields for the names. A member added to QuestMarkerView appears on this path
        // only if it is written here too.
        writer.WriteStartObject();
        writer.WriteNumber(PropName_quest_id, value.QuestId);
        writer.WritePropertyName(PropName_kind);
        // Kind is delegated to the QuestKind type info, so it comes out as a string, the same as
        // on the metadata path.
        JsonSerializer.Serialize(writer, value.Kind, QuestKind);
        writer.WriteNumber(PropName_x, value.X);
        writer.WriteNumber(PropName_y, value.Y);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Position values must match the args indices in ObjectWithParameterizedConstructorCreator. If
    /// only one side were reordered, the value read for x could be passed as the QuestId argument.
    /// Names match the property names so JSON members can be paired with parameters. No parameter
    /// declares a default value, and none is nullable because all four are value types.
    /// </summary>
    private static JsonParameterInfoValues[] QuestMarkerViewCtorParamInit() => new JsonParameterInfoValues[]
    {
        new()
        {
            Name = "QuestId",
            ParameterType = typeof(int),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new()
        {
            Name = "Kind",
            ParameterType = typeof(global::MtgAdventure.Core.Quests.QuestKind),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new()
        {
            Name = "X",
            ParameterType = typeof(int),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new()
        {
            Name = "Y",
            ParameterType = typeof(int),
            Position = 3,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
    };

    private JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestKind>? _QuestKind;
    public JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestKind> QuestKind
    {
        // QuestMarkerViewSerializeHandler writes kind through this info. A runtime converter
        // registered for QuestKind therefore also changes how kind appears in quest markers.
        get => _QuestKind ??= (JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestKind>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Quests.QuestKind));
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestKind> Create_QuestKind(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Quests.QuestKind>(options, out JsonTypeInfo<global::MtgAdventure.Core.Quests.QuestKind> jsonTypeInfo))
        {
            // QuestKind uses the same string enum handling as the campaign enums: each value is
            // written by its member name.
            JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Quests.QuestKind), new JsonStringEnumConverter<global::MtgAdventure.Core.Quests.QuestKind>(), options, true);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Quests.QuestKind>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Dungeons.DungeonKind>? _DungeonKind;
    public JsonTypeInfo<global::MtgAdventure.Core.Dungeons.DungeonKind> DungeonKind
    {
        get => _DungeonKind ??= (JsonTypeInfo<global::MtgAdventure.Core.Dungeons.DungeonKind>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Dungeons.DungeonKind));
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Dungeons.DungeonKind> Create_DungeonKind(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Dungeons.DungeonKind>(options, out JsonTypeInfo<global::MtgAdventure.Core.Dungeons.DungeonKind> jsonTypeInfo))
        {
            // DungeonKind is handled like the other enums here: it is written by member name and
            // read from names or, by default, integers.
            JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Dungeons.DungeonKind), new JsonStringEnumConverter<global::MtgAdventure.Core.Dungeons.DungeonKind>(), options, true);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Dungeons.DungeonKind>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Regions.RegionBiome>? _RegionBiome;
    public JsonTypeInfo<global::MtgAdventure.Core.Regions.RegionBiome> RegionBiome
    {
        // This is a cached lookup for the RegionBiome object info built by Create_RegionBiome's
        // object branch or by a runtime converter.
        get => _RegionBiome ??= (JsonTypeInfo<global::MtgAdventure.Core.Regions.RegionBiome>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Regions.RegionBiome));
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Regions.RegionBiome> Create_RegionBiome(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Regions.RegionBiome>(options, out JsonTypeInfo<global::MtgAdventure.Core.Regions.RegionBiome> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Regions.RegionBiome>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Regions.RegionBiome((global::MtgAdventure.Core.World.Terrain)args[0], (global::MtgAdventure.Core.Regions.Biome)args[1]),
                PropertyMetadataInitializer = _ => RegionBiomePropInit(options),
                ConstructorParameterMetadataInitializer = RegionBiomeCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Regions.RegionBiome).GetConstructor(InstanceMemberBindingFlags, null, [typeof(global::MtgAdventure.Core.World.Terrain), typeof(global::MtgAdventure.Core.Regions.Biome)], null),
                SerializeHandler = RegionBiomeSerializeHandler,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // As with QuestMarkerView, numeric handling for RegionBiome is left to the options
            // rather than set per type.
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Regions.Biome>? _Biome;
    public JsonTypeInfo<global::MtgAdventure.Core.Regions.Biome> Biome
    {
        get => _Biome ??= (JsonTypeInfo<global::MtgAdventure.Core.Regions.Biome>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Regions.Biome));
    }

    private JsonTypeInfo<global::MtgAdventure.Core.Regions.Biome> Create_Biome(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Regions.Biome>(options, out JsonTypeInfo<global::MtgAdventure.Core.Regions.Biome> jsonTypeInfo))
        {
            // Biome, the second constructor argument of RegionBiome, is also read and written by
            // member name through a string enum converter.
            JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Regions.Biome), new JsonStringEnumConverter<global::MtgAdventure.Core.Regions.Biome>(), options, true);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Regions.Biome>(options, converter);
        }

        // As with every other type here, the info is tagged with this context as its originating
        // resolver before it is returned.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
