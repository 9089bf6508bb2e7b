using MtgAdventure.Core.Content;
using Zone = MtgAdventure.Core.Rules.Zone;

namespace MtgAdventure.Core.Rules.Views;

[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Rules.Views.DuelView))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::MtgAdventure.Core.Rules.GameAction))]
[global::System.Text.Json.Serialization.JsonSourceGenerationOptions(UseStringEnumConverter = true, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.SnakeCaseLower, DefaultIgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingDefault)]
[global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.14.42308")]
internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>? _Boolean;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?>? _NullableBoolean;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Ai.PassUntil>? _PassUntil;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes>? _CardTypes;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes?>? _NullableCardTypes;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.AbilityKind>? _AbilityKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits>? _ActivationLimits;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind>? _TargetKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind?>? _NullableTargetKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent>? _TriggerEvent;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?>? _NullableTriggerEvent;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActivationBlock>? _ActivationBlock;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardMention>? _CardMention;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardNameRule>? _CardNameRule;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ChoicePurpose>? _ChoicePurpose;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CreatureStats>? _CreatureStats;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<EffectDuration>? _EffectDuration;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<EffectDuration?>? _NullableEffectDuration;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind>? _EffectKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Effects.EffectKind?>? _NullableEffectKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.GameAction>? _GameAction;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.GameActionKind>? _GameActionKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.GameEvent>? _GameEvent;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.GameEventKind>? _GameEventKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColor>? _ManaColor;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColor?>? _NullableManaColor;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Mana.ManaColors>? _ManaColors;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.PendingRequestKind>? _PendingRequestKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleKind>? _RuleKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleKind?>? _NullableRuleKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.StackItemKind>? _StackItemKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<Step>? _Step;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Target>? _Target;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Target?>? _NullableTarget;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.AbilityView>? _AbilityView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActionView>? _ActionView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.BlockedAbilityView>? _BlockedAbilityView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.BlockView>? _BlockView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.BoostedCastView>? _BoostedCastView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardView>? _CardView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.DamageAssignmentView>? _DamageAssignmentView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.DuelStatsView>? _DuelStatsView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.DuelView>? _DuelView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.LogLine>? _LogLine;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.LogLink>? _LogLink;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ManaAmount>? _ManaAmount;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ManaBoostView>? _ManaBoostView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.PlayerView>? _PlayerView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RequestView>? _RequestView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleView>? _RuleView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.StackItemView>? _StackItemView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone>? _Zone;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Zone?>? _NullableZone;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<int, int>>? _IReadOnlyDictionaryInt32Int32;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, int>>? _IReadOnlyDictionaryStringInt32;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<bool>>? _IReadOnlyListBoolean;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardMention>>? _IReadOnlyListCardMention;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>>? _IReadOnlyListCreatureStats;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>>? _IReadOnlyListEffectKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.GameEvent>>? _IReadOnlyListGameEvent;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.RuleKind>>? _IReadOnlyListRuleKind;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>>? _IReadOnlyListNullableTarget;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target>>? _IReadOnlyListTarget;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.AbilityView>>? _IReadOnlyListAbilityView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ActionView>>? _IReadOnlyListActionView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.BlockedAbilityView>>? _IReadOnlyListBlockedAbilityView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.BlockView>>? _IReadOnlyListBlockView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.BoostedCastView>>? _IReadOnlyListBoostedCastView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>>? _IReadOnlyListCardView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.DamageAssignmentView>>? _IReadOnlyListDamageAssignmentView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.LogLine>>? _IReadOnlyListLogLine;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.LogLink>>? _IReadOnlyListLogLink;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ManaAmount>>? _IReadOnlyListManaAmount;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ManaBoostView>>? _IReadOnlyListManaBoostView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.PlayerView>>? _IReadOnlyListPlayerView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.RuleView>>? _IReadOnlyListRuleView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.StackItemView>>? _IReadOnlyListStackItemView;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>>? _IReadOnlyListInt32;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>>? _IReadOnlyListString;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>? _Int32;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>? _NullableInt32;
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>? _String;

    private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean
    {
        get => _Boolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> jsonTypeInfo))
        {
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> NullableBoolean
    {
        get => _NullableBoolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> Create_NullableBoolean(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter<bool?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<bool>(options);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool?>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Ai.PassUntil> PassUntil
    {
        get => _PassUntil ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Ai.PassUntil>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Ai.PassUntil));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Ai.PassUntil> Create_PassUntil(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Ai.PassUntil>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Ai.PassUntil> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Ai.PassUntil), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Ai.PassUntil>(), options, useDefaultCharEscaping: true);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Ai.PassUntil>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes> CardTypes
    {
        get => _CardTypes ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes>)Options.GetTypeInfo(typeof(CardTypes));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes> Create_CardTypes(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<CardTypes>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(CardTypes), new global::System.Text.Json.Serialization.JsonStringEnumConverter<CardTypes>(), options, useDefaultCharEscaping: true);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<CardTypes>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes?> NullableCardTypes
    {
        get => _NullableCardTypes ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes?>)Options.GetTypeInfo(typeof(CardTypes?));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes?> Create_NullableCardTypes(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<CardTypes?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<CardTypes?> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter<CardTypes?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<CardTypes>(options);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<CardTypes?>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.AbilityKind> AbilityKind
    {
        get => _AbilityKind ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.AbilityKind>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Abilities.AbilityKind));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.AbilityKind> Create_AbilityKind(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Abilities.AbilityKind>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.AbilityKind> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Abilities.AbilityKind), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Abilities.AbilityKind>(), options, useDefaultCharEscaping: true);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Abilities.AbilityKind>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits> ActivationLimits
    {
        get => _ActivationLimits ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Abilities.ActivationLimits));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits> Create_ActivationLimits(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Abilities.ActivationLimits), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits>(), options, useDefaultCharEscaping: true);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind> TargetKind
    {
        get => _TargetKind ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Abilities.TargetKind));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind> Create_TargetKind(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Abilities.TargetKind>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Abilities.TargetKind), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Abilities.TargetKind>(), options, useDefaultCharEscaping: true);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind?> NullableTargetKind
    {
        get => _NullableTargetKind ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind?>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Abilities.TargetKind?));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind?> Create_NullableTargetKind(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Abilities.TargetKind?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind?> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Abilities.TargetKind?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::MtgAdventure.Core.Rules.Abilities.TargetKind>(options);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Abilities.TargetKind?>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent> TriggerEvent
    {
        get => _TriggerEvent ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Abilities.TriggerEvent));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent> Create_TriggerEvent(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Abilities.TriggerEvent), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent>(), options, useDefaultCharEscaping: true);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?> NullableTriggerEvent
    {
        get => _NullableTriggerEvent ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?> Create_NullableTriggerEvent(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent>(options);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActivationBlock> ActivationBlock
    {
        get => _ActivationBlock ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActivationBlock>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.ActivationBlock));
    }

    #nullable disable

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActivationBlock> Create_ActivationBlock(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.ActivationBlock>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActivationBlock> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::MtgAdventure.Core.Rules.Views.ActivationBlock), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::MtgAdventure.Core.Rules.Views.ActivationBlock>(), options, useDefaultCharEscaping: true);
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MtgAdventure.Core.Rules.Views.ActivationBlock>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    #nullable restore
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardMention> CardMention
    {
        get => _CardMention ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.CardMention>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.CardMention));
    }
}
