/*
 * Turns the duel's request and rule views into JSON and describes to System.Text.Json how to
 * rebuild rule views, all without reflection-driven member discovery at run time.
 * RequestViewSerializeHandler and RuleViewSerializeHandler write objects straight to a
 * Utf8JsonWriter and leave out any member that holds its type's default, while a few id fields are
 * written every time. Create_RuleView puts together RuleView's metadata from RuleViewPropInit
 * (getters) and RuleViewCtorParamInit (constructor parameters), and the RuleView and StackItemView
 * properties fetch and cache that metadata through Options. Nested values go to sibling handlers
 * or to type-info properties of this same partial context.
 */
#pragma warning disable
namespace MtgAdventure.Core.Rules.Views
{
    /// <summary>Source-generated JSON metadata for the duel views (AOT/trimming-safe).</summary>
    internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Fast-path writer for a RequestView: it emits one JSON object whose property names come
        /// from the PropName_ fields, visiting members in a fixed order. For example, a request
        /// with Kind ChooseTarget, Seat 0, Prompt "Pick", Count 3 and every list null comes out as
        /// an object with only the prompt, source_object_id, count, subject_id and damage_source_id
        /// entries, because every other member equals its default and is skipped.
        /// </summary>
        private void RequestViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Views.RequestView? value)
        {
            // A null request becomes a JSON null literal, not an empty object, so a reader can
            // tell "no request" apart from a request whose members are all defaults.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Everything from here to WriteEndObject goes into this one object, so each branch
            // below writes a property name followed by exactly one value.
            writer.WriteStartObject();
            // Each member is read once into a local so the value compared against its default is
            // the same value that gets written.
            global::MtgAdventure.Core.Rules.PendingRequestKind __value_Kind = value.Kind;
            // ChooseTarget is the kind treated as the default and left out, so a consumer has to
            // read a missing kind as ChooseTarget to get the original value back.
            if (!global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.PendingRequestKind>.Default.Equals(global::MtgAdventure.Core.Rules.PendingRequestKind.ChooseTarget, __value_Kind))
            {
                writer.WritePropertyName(PropName_kind);
                // The enum is written through the PendingRequestKind type info on this context, so
                // whatever enum converter that metadata carries decides between number and name.
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Kind, this.PendingRequestKind);
            }
            int __value_Seat = value.Seat;
            // A seat of 0 is left out, so a consumer has to treat a missing seat as 0.
            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_Seat))
            {
                writer.WriteNumber(PropName_seat, __value_Seat);
            }
            string? __value_Prompt = value.Prompt;
            // Null strings are left out entirely rather than written as JSON null; the same
            // pattern covers every reference-typed member below.
            if (__value_Prompt != null)
            {
                writer.WriteString(PropName_prompt, __value_Prompt);
            }
            // SourceObjectId is written even when it is 0, unlike Seat and Count, so the key is
            // always present in the output.
            writer.WriteNumber(PropName_source_object_id, value.SourceObjectId);
            string? __value_SourceName = value.SourceName;
            if (__value_SourceName != null)
            {
                writer.WriteString(PropName_source_name, __value_SourceName);
            }
            string? __value_AbilityCost = value.AbilityCost;
            if (__value_AbilityCost != null)
            {
                writer.WriteString(PropName_ability_cost, __value_AbilityCost);
            }
            string? __value_AbilityEffect = value.AbilityEffect;
            if (__value_AbilityEffect != null)
            {
                writer.WriteString(PropName_ability_effect, __value_AbilityEffect);
            }
            global::MtgAdventure.Core.Rules.Views.AbilityView? __value_Ability = value.Ability;
            if (__value_Ability != null)
            {
                writer.WritePropertyName(PropName_ability);
                // The nested ability goes to the AbilityView handler on this context, which writes
                // directly into the same writer instead of calling back into the serializer.
                AbilityViewSerializeHandler(writer, __value_Ability);
            }
            int __value_Count = value.Count;
            // Count follows the same zero-means-omitted rule as Seat.
            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_Count))
            {
                writer.WriteNumber(PropName_count, __value_Count);
            }
            global::System.Collections.Generic.IReadOnlyList<string>? __value_Options = value.Options;
            if (__value_Options != null)
            {
                writer.WritePropertyName(PropName_options);
                // Options and OptionSymbols share one string-list handler. An empty list is not
                // null, so it is still written, presumably as an empty array.
                IReadOnlyListStringSerializeHandler(writer, __value_Options);
            }
            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>? __value_OptionStats = value.OptionStats;
            if (__value_OptionStats != null)
            {
                writer.WritePropertyName(PropName_option_stats);
                IReadOnlyListCreatureStatsSerializeHandler(writer, __value_OptionStats);
            }
            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>? __value_OptionTargets = value.OptionTargets;
            if (__value_OptionTargets != null)
            {
                writer.WritePropertyName(PropName_option_targets);
                // The element type is Target?, so individual entries of this list can be null even
                // when the list itself is present.
                IReadOnlyListNullableTargetSerializeHandler(writer, __value_OptionTargets);
            }
            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>? __value_OptionCards = value.OptionCards;
            if (__value_OptionCards != null)
            {
                writer.WritePropertyName(PropName_option_cards);
                // OptionCards and HiddenCandidates share the CardView list handler. Presence is
                // decided only by whether the list reference is null.
                IReadOnlyListCardViewSerializeHandler(writer, __value_OptionCards);
            }
            global::System.Collections.Generic.IReadOnlyList<string>? __value_OptionSymbols = value.OptionSymbols;
            if (__value_OptionSymbols != null)
            {
                writer.WritePropertyName(PropName_option_symbols);
                IReadOnlyListStringSerializeHandler(writer, __value_OptionSymbols);
            }
            bool __value_ShowsOptionNames = value.ShowsOptionNames;
            // Booleans are written only when true, so a missing shows_option_names or
            // is_color_set_choice key means false.
            if (!global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_ShowsOptionNames))
            {
                writer.WriteBoolean(PropName_shows_option_names, __value_ShowsOptionNames);
            }
            bool __value_IsColorSetChoice = value.IsColorSetChoice;
            if (!global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_IsColorSetChoice))
            {
                writer.WriteBoolean(PropName_is_color_set_choice, __value_IsColorSetChoice);
            }
            int __value_Minimum = value.Minimum;
            // Minimum and Maximum are each omitted when 0, independently of each other. A range of
            // 0 to 2 therefore produces only the maximum key.
            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_Minimum))
            {
                writer.WriteNumber(PropName_minimum, __value_Minimum);
            }
            int __value_Maximum = value.Maximum;
            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_Maximum))
            {
                writer.WriteNumber(PropName_maximum, __value_Maximum);
            }
            string? __value_Cost = value.Cost;
            if (__value_Cost != null)
            {
                writer.WriteString(PropName_cost, __value_Cost);
            }
            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ManaBoostView>? __value_ManaBoosts = value.ManaBoosts;
            if (__value_ManaBoosts != null)
            {
                writer.WritePropertyName(PropName_mana_boosts);
                IReadOnlyListManaBoostViewSerializeHandler(writer, __value_ManaBoosts);
            }
            global::MtgAdventure.Core.Rules.ChoicePurpose __value_Purpose = value.Purpose;
            // Effect is the purpose treated as the default and skipped. Any other purpose is
            // written through the ChoicePurpose type info on this context.
            if (!global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.ChoicePurpose>.Default.Equals(global::MtgAdventure.Core.Rules.ChoicePurpose.Effect, __value_Purpose))
            {
                writer.WritePropertyName(PropName_purpose);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Purpose, this.ChoicePurpose);
            }
            global::System.Collections.Generic.IReadOnlyList<int>? __value_Candidates = value.Candidates;
            if (__value_Candidates != null)
            {
                writer.WritePropertyName(PropName_candidates);
                // Candidates, Selected and SelectedAttackers all go through the same int-list
                // handler.
                IReadOnlyListInt32SerializeHandler(writer, __value_Candidates);
            }
            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>? __value_HiddenCandidates = value.HiddenCandidates;
            if (__value_HiddenCandidates != null)
            {
                writer.WritePropertyName(PropName_hidden_candidates);
                IReadOnlyListCardViewSerializeHandler(writer, __value_HiddenCandidates);
            }
            // SubjectId, like SourceObjectId and DamageSourceId, is written unconditionally,
            // including a value of 0.
            writer.WriteNumber(PropName_subject_id, value.SubjectId);
            global::MtgAdventure.Core.Rules.Views.CardView? __value_SubjectCard = value.SubjectCard;
            if (__value_SubjectCard != null)
            {
                writer.WritePropertyName(PropName_subject_card);
                CardViewSerializeHandler(writer, __value_SubjectCard);
            }
            global::System.Collections.Generic.IReadOnlyList<int>? __value_Selected = value.Selected;
            if (__value_Selected != null)
            {
                writer.WritePropertyName(PropName_selected);
                IReadOnlyListInt32SerializeHandler(writer, __value_Selected);
            }
            global::System.Collections.Generic.IReadOnlyList<int>? __value_SelectedAttackers = value.SelectedAttackers;
            if (__value_SelectedAttackers != null)
            {
                writer.WritePropertyName(PropName_selected_attackers);
                IReadOnlyListInt32SerializeHandler(writer, __value_SelectedAttackers);
            }
            global::System.Collections.Generic.IReadOnlyDictionary<int, int>? __value_AttackedSeats = value.AttackedSeats;
            if (__value_AttackedSeats != null)
            {
                writer.WritePropertyName(PropName_attacked_seats);
                // Dictionaries have no direct handler here, so they go back through
                // JsonSerializer.Serialize with the shared IReadOnlyDictionaryInt32Int32 metadata.
                // Its dictionary handling decides how the int keys appear as JSON property names.
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_AttackedSeats, this.IReadOnlyDictionaryInt32Int32);
            }
            global::System.Collections.Generic.IReadOnlyDictionary<int, int>? __value_Bands = value.Bands;
            if (__value_Bands != null)
            {
                writer.WritePropertyName(PropName_bands);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Bands, this.IReadOnlyDictionaryInt32Int32);
            }
            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.BlockView>? __value_Blocks = value.Blocks;
            if (__value_Blocks != null)
            {
                writer.WritePropertyName(PropName_blocks);
                IReadOnlyListBlockViewSerializeHandler(writer, __value_Blocks);
            }
            // DamageSourceId is always written; the members after it keep the null-means-omitted
            // rule.
            writer.WriteNumber(PropName_damage_source_id, value.DamageSourceId);
            global::MtgAdventure.Core.Rules.CardNameRule? __value_NameRule = value.NameRule;
            if (__value_NameRule != null)
            {
                writer.WritePropertyName(PropName_name_rule);
                // The CardNameRule handler writes the name rule in place as a nested object.
                CardNameRuleSerializeHandler(writer, __value_NameRule);
            }
            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.DamageAssignmentView>? __value_DamageAssigned = value.DamageAssigned;
            if (__value_DamageAssigned != null)
            {
                writer.WritePropertyName(PropName_damage_assigned);
                IReadOnlyListDamageAssignmentViewSerializeHandler(writer, __value_DamageAssigned);
            }
            // Closes the object opened at the start. Every path that passed the null check reaches
            // this point exactly once.
            writer.WriteEndObject();
        }
        /// <summary>
        /// Lists RequestView's 33 members as constructor-side parameters for deserialization. Each
        /// Position (0 to 32) must match its member's slot in the argument array that the creator
        /// receives.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] RequestViewCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // IsMemberInitializer marks these as members set through an object initializer,
                // not true constructor arguments, so on read the value is assigned once the object
                // is built. Only Ability and SubjectCard are flagged nullable here.
                Name = "Kind",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.PendingRequestKind),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Seat",
                ParameterType = typeof(int),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Prompt",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SourceObjectId",
                ParameterType = typeof(int),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SourceName",
                ParameterType = typeof(string),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "AbilityCost",
                ParameterType = typeof(string),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "AbilityEffect",
                ParameterType = typeof(string),
                Position = 6,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Ability",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Views.AbilityView),
                Position = 7,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Count",
                ParameterType = typeof(int),
                Position = 8,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Options",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 9,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "OptionStats",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CreatureStats>),
                Position = 10,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "OptionTargets",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Target?>),
                Position = 11,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "OptionCards",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>),
                Position = 12,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "OptionSymbols",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 13,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ShowsOptionNames",
                ParameterType = typeof(bool),
                Position = 14,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "IsColorSetChoice",
                ParameterType = typeof(bool),
                Position = 15,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Minimum",
                ParameterType = typeof(int),
                Position = 16,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Maximum",
                ParameterType = typeof(int),
                Position = 17,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Cost",
                ParameterType = typeof(string),
                Position = 18,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ManaBoosts",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.ManaBoostView>),
                Position = 19,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Purpose",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.ChoicePurpose),
                Position = 20,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Candidates",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<int>),
                Position = 21,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "HiddenCandidates",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>),
                Position = 22,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SubjectId",
                ParameterType = typeof(int),
                Position = 23,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SubjectCard",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Views.CardView),
                Position = 24,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Selected",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<int>),
                Position = 25,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SelectedAttackers",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<int>),
                Position = 26,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "AttackedSeats",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyDictionary<int, int>),
                Position = 27,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Bands",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyDictionary<int, int>),
                Position = 28,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Blocks",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.BlockView>),
                Position = 29,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DamageSourceId",
                ParameterType = typeof(int),
                Position = 30,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "NameRule",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.CardNameRule),
                Position = 31,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DamageAssigned",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.DamageAssignmentView>),
                Position = 32,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };
        /// <summary>
        /// Gives the RuleView metadata for callers that serialize or deserialize RuleView with this
        /// context.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleView> RuleView
        {
            // On the first read the metadata is resolved through Options, which ends up in
            // Create_RuleView for this context, and the result is stored in the property's backing
            // field. Later reads return the stored instance without asking Options again.
            get => field ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.RuleView));
        }
        /// <summary>
        /// Builds the RuleView metadata that Options.GetTypeInfo hands back. The constructor
        /// creator, the property getters and the serialize handler come together here.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleView> Create_RuleView(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options register a converter for RuleView at run time, that converter's type
            // info is used as is and none of the metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.RuleView>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.RuleView> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.RuleView> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.RuleView>
                {
                    // With no ObjectCreator there is no parameterless route, so every RuleView is
                    // built through the five-argument constructor. The args array is indexed by
                    // the Position values in RuleViewCtorParamInit; for example args[3] is cast to
                    // int? because OriginId may be absent.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.RuleView((global::MtgAdventure.Core.Rules.RuleKind)args[0], (string)args[1], (global::MtgAdventure.Core.Rules.Mana.ManaColors)args[2], (int?)args[3], (int)args[4]),
                    PropertyMetadataInitializer = _ => RuleViewPropInit(options),
                    ConstructorParameterMetadataInitializer = RuleViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.RuleView).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::MtgAdventure.Core.Rules.RuleKind), typeof(string), typeof(global::MtgAdventure.Core.Rules.Mana.ManaColors), typeof(int?), typeof(int) }, null),
                    SerializeHandler = RuleViewSerializeHandler,
                };
                // Combines the object info with options to produce the final type info, which
                // wires in the getter list and RuleViewSerializeHandler as the fast writer.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options object
                // specifies.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both branches, so even a type info that came from a runtime converter reports
            // this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes RuleView's five public properties for the serializer, in the same order as the
        /// constructor parameters.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RuleViewPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array size has to match the number of entries filled below; five slots line up
            // with Kind, Text, Colors, OriginId and Amount.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];
            // Reading goes through a strongly typed getter lambda. The setter always throws,
            // because the property is init-only and values reach a RuleView only through the
            // constructor.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.RuleKind> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.RuleView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.RuleView)obj).Kind,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Kind",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.RuleView).GetProperty("Kind", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Rules.RuleKind), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.RuleView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.RuleView)obj).Text,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Text",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.RuleView).GetProperty("Text", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Text is flagged non-nullable in both directions, so options that enforce nullable
            // annotations refuse a null Text on write and on read.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.Mana.ManaColors> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.RuleView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.RuleView)obj).Colors,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Colors",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.RuleView).GetProperty("Colors", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::MtgAdventure.Core.Rules.Mana.ManaColors), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // The int? type argument lets OriginId carry null, and that null lines up with the
            // constructor default given for OriginId in RuleViewCtorParamInit.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.RuleView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.RuleView)obj).OriginId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OriginId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.RuleView).GetProperty("OriginId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Rules.Views.RuleView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Rules.Views.RuleView)obj).Amount,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Amount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.RuleView).GetProperty("Amount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            // Filled slots 0 to 4 match the JsonPropertyInfo[5] allocation, so no entry is left
            // null.
            return properties;
        }
        /// <summary>
        /// Fast-path writer for RuleView: the same skip-the-default pattern as the request writer,
        /// across five members. For example, a rule with Kind CantBlock, Text "x", Colors None,
        /// OriginId null and Amount 0 produces an object holding only the text entry.
        /// </summary>
        private void RuleViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Views.RuleView? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            global::MtgAdventure.Core.Rules.RuleKind __value_Kind = value.Kind;
            // CantBlock is the kind treated as the default and omitted, so a reader has to read a
            // missing kind as CantBlock.
            if (!global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.RuleKind>.Default.Equals(global::MtgAdventure.Core.Rules.RuleKind.CantBlock, __value_Kind))
            {
                writer.WritePropertyName(PropName_kind);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Kind, this.RuleKind);
            }
            string? __value_Text = value.Text;
            if (__value_Text != null)
            {
                writer.WriteString(PropName_text, __value_Text);
            }
            global::MtgAdventure.Core.Rules.Mana.ManaColors __value_Colors = value.Colors;
            // None is left out. Any other colour value is serialized through the ManaColors type
            // info on this context.
            if (!global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.Mana.ManaColors>.Default.Equals(global::MtgAdventure.Core.Rules.Mana.ManaColors.None, __value_Colors))
            {
                writer.WritePropertyName(PropName_colors);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Colors, this.ManaColors);
            }
            int? __value_OriginId = value.OriginId;
            // A null origin is left out; a present one goes through the NullableInt32 metadata
            // rather than WriteNumber, because its type is int?.
            if (__value_OriginId is not null)
            {
                writer.WritePropertyName(PropName_origin_id);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_OriginId, this.NullableInt32);
            }
            int __value_Amount = value.Amount;
            // An amount of 0 is left out, which matches the Amount default of 0 in
            // RuleViewCtorParamInit, so an omitted amount reads back as 0.
            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_Amount))
            {
                writer.WriteNumber(PropName_amount, __value_Amount);
            }
            writer.WriteEndObject();
        }
        /// <summary>
        /// Describes the parameters of the RuleView constructor that the creator lambda in
        /// Create_RuleView calls. Parameters with HasDefaultValue get their DefaultValue when the
        /// JSON lacks that key.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] RuleViewCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Kind and Text have no default value. Colors defaults to None, OriginId to null
                // and Amount to 0, so those three round-trip even when the writer skipped them.
                Name = "Kind",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.RuleKind),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Text",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Colors",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Mana.ManaColors),
                Position = 2,
                HasDefaultValue = true,
                DefaultValue = global::MtgAdventure.Core.Rules.Mana.ManaColors.None,
                IsNullable = false,
            },
            new()
            {
                Name = "OriginId",
                ParameterType = typeof(int?),
                Position = 3,
                HasDefaultValue = true,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "Amount",
                ParameterType = typeof(int),
                Position = 4,
                HasDefaultValue = true,
                DefaultValue = 0,
                IsNullable = false,
            },
        };
        /// <summary>
        /// Gives the StackItemView metadata for callers that use this context.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.StackItemView> StackItemView
        {
            // Resolved once through Options and kept in the backing field; later reads return the
            // stored instance.
            get => field ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.StackItemView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.StackItemView));
        }
    }
}
