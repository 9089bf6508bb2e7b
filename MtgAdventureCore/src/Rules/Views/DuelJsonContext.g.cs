#nullable enable
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8601 // Possible null reference assignment
#pragma warning disable CS8604 // Possible null reference argument
#pragma warning disable CS8605 // Unboxing a possibly null value
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type
#pragma warning disable CS8631 // The type cannot be used as type parameter in the generic type or method
#pragma warning disable CS8768 // Nullability of return type doesn't match implemented member (possibly because of nullability attributes)
namespace MtgAdventure.Core.Rules.Views
{
    internal sealed partial class DuelJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void AbilityViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Rules.Views.AbilityView? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            global::MtgAdventure.Core.Rules.Abilities.AbilityKind __value_kind = value.Kind;
            if (global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.Abilities.AbilityKind>.Default.Equals(global::MtgAdventure.Core.Rules.Abilities.AbilityKind.Spell, __value_kind) == false)
            {
                writer.WritePropertyName(PropName_kind);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_kind, AbilityKind);
            }

            global::MtgAdventure.Core.Rules.Effects.EffectKind? __value_effect = value.Effect;
            if (__value_effect.HasValue == true)
            {
                writer.WritePropertyName(PropName_effect);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_effect, NullableEffectKind);
            }

            int __value_amount = value.Amount;
            if (global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_amount) == false)
            {
                writer.WriteNumber(PropName_amount, __value_amount);
            }

            bool __value_isHarmful = value.IsHarmful;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_isHarmful) == false)
            {
                writer.WriteBoolean(PropName_is_harmful, __value_isHarmful);
            }

            bool __value_hasTarget = value.HasTarget;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_hasTarget) == false)
            {
                writer.WriteBoolean(PropName_has_target, __value_hasTarget);
            }

            int __value_targetCount = value.TargetCount;
            if (global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_targetCount) == false)
            {
                writer.WriteNumber(PropName_target_count, __value_targetCount);
            }

            global::MtgAdventure.Core.Rules.Abilities.TargetKind? __value_targetKind = value.TargetKind;
            if (__value_targetKind.HasValue == true)
            {
                writer.WritePropertyName(PropName_target_kind);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_targetKind, NullableTargetKind);
            }

            bool __value_targetsSpell = value.TargetsSpell;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_targetsSpell) == false)
            {
                writer.WriteBoolean(PropName_targets_spell, __value_targetsSpell);
            }

            global::MtgAdventure.Core.Content.CardTypes __value_targetTypes = value.TargetTypes;
            if (global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Content.CardTypes>.Default.Equals(global::MtgAdventure.Core.Content.CardTypes.None, __value_targetTypes) == false)
            {
                writer.WritePropertyName(PropName_target_types);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_targetTypes, CardTypes);
            }

            global::MtgAdventure.Core.Rules.Mana.ManaColors __value_targetColors = value.TargetColors;
            if (global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.Mana.ManaColors>.Default.Equals(global::MtgAdventure.Core.Rules.Mana.ManaColors.None, __value_targetColors) == false)
            {
                writer.WritePropertyName(PropName_target_colors);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_targetColors, ManaColors);
            }

            string __value_text = value.Text;
            if (__value_text != null)
            {
                writer.WriteString(PropName_text, __value_text);
            }

            global::MtgAdventure.Core.Rules.Views.RuleKind? __value_rule = value.Rule;
            if (__value_rule.HasValue == true)
            {
                writer.WritePropertyName(PropName_rule);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_rule, NullableRuleKind);
            }

            global::MtgAdventure.Core.Content.CardTypes __value_filterTypes = value.FilterTypes;
            if (global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Content.CardTypes>.Default.Equals(global::MtgAdventure.Core.Content.CardTypes.None, __value_filterTypes) == false)
            {
                writer.WritePropertyName(PropName_filter_types);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_filterTypes, CardTypes);
            }

            global::MtgAdventure.Core.Rules.Mana.ManaColors __value_filterColors = value.FilterColors;
            if (global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.Mana.ManaColors>.Default.Equals(global::MtgAdventure.Core.Rules.Mana.ManaColors.None, __value_filterColors) == false)
            {
                writer.WritePropertyName(PropName_filter_colors);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_filterColors, ManaColors);
            }

            bool __value_filterRequiresAttacking = value.FilterRequiresAttacking;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_filterRequiresAttacking) == false)
            {
                writer.WriteBoolean(PropName_filter_requires_attacking, __value_filterRequiresAttacking);
            }

            bool __value_targetRequiresAttacking = value.TargetRequiresAttacking;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_targetRequiresAttacking) == false)
            {
                writer.WriteBoolean(PropName_target_requires_attacking, __value_targetRequiresAttacking);
            }

            bool __value_filterRequiresYouControl = value.FilterRequiresYouControl;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_filterRequiresYouControl) == false)
            {
                writer.WriteBoolean(PropName_filter_requires_you_control, __value_filterRequiresYouControl);
            }

            bool __value_changesAttackers = value.ChangesAttackers;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_changesAttackers) == false)
            {
                writer.WriteBoolean(PropName_changes_attackers, __value_changesAttackers);
            }

            bool __value_changesBlockers = value.ChangesBlockers;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_changesBlockers) == false)
            {
                writer.WriteBoolean(PropName_changes_blockers, __value_changesBlockers);
            }

            int __value_toughnessAmount = value.ToughnessAmount;
            if (global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_toughnessAmount) == false)
            {
                writer.WriteNumber(PropName_toughness_amount, __value_toughnessAmount);
            }

            bool __value_targetsGraveyard = value.TargetsGraveyard;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_targetsGraveyard) == false)
            {
                writer.WriteBoolean(PropName_targets_graveyard, __value_targetsGraveyard);
            }

            global::MtgAdventure.Core.Content.Zone? __value_destination = value.Destination;
            if (__value_destination.HasValue == true)
            {
                writer.WritePropertyName(PropName_destination);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_destination, NullableZone);
            }

            global::MtgAdventure.Core.Rules.Abilities.EffectDuration? __value_controlDuration = value.ControlDuration;
            if (__value_controlDuration.HasValue == true)
            {
                writer.WritePropertyName(PropName_control_duration);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_controlDuration, NullableEffectDuration);
            }

            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.RuleKind>? __value_grantedRules = value.GrantedRules;
            if (__value_grantedRules != null)
            {
                writer.WritePropertyName(PropName_granted_rules);
                IReadOnlyListRuleKindSerializeHandler(writer, __value_grantedRules);
            }

            global::System.Collections.Generic.IReadOnlyList<string>? __value_grantedKeywords = value.GrantedKeywords;
            if (__value_grantedKeywords != null)
            {
                writer.WritePropertyName(PropName_granted_keywords);
                IReadOnlyListStringSerializeHandler(writer, __value_grantedKeywords);
            }

            global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>? __value_effectKinds = value.EffectKinds;
            if (__value_effectKinds != null)
            {
                writer.WritePropertyName(PropName_effect_kinds);
                IReadOnlyListEffectKindSerializeHandler(writer, __value_effectKinds);
            }

            string __value_landType = value.LandType;
            if (__value_landType != null)
            {
                writer.WriteString(PropName_land_type, __value_landType);
            }

            global::MtgAdventure.Core.Rules.Abilities.TriggerEvent? __value_trigger = value.Trigger;
            if (__value_trigger.HasValue == true)
            {
                writer.WritePropertyName(PropName_trigger);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_trigger, NullableTriggerEvent);
            }

            int __value_manaCost = value.ManaCost;
            if (global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_manaCost) == false)
            {
                writer.WriteNumber(PropName_mana_cost, __value_manaCost);
            }

            bool __value_requiresTap = value.RequiresTap;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_requiresTap) == false)
            {
                writer.WriteBoolean(PropName_requires_tap, __value_requiresTap);
            }

            global::MtgAdventure.Core.Rules.Abilities.ActivationLimits __value_limits = value.Limits;
            if (global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Rules.Abilities.ActivationLimits>.Default.Equals(global::MtgAdventure.Core.Rules.Abilities.ActivationLimits.None, __value_limits) == false)
            {
                writer.WritePropertyName(PropName_limits);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_limits, ActivationLimits);
            }

            bool __value_sacrificesInCost = value.SacrificesInCost;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_sacrificesInCost) == false)
            {
                writer.WriteBoolean(PropName_sacrifices_in_cost, __value_sacrificesInCost);
            }

            global::MtgAdventure.Core.Content.CardTypes __value_sacrificeTypes = value.SacrificeTypes;
            if (global::System.Collections.Generic.EqualityComparer<global::MtgAdventure.Core.Content.CardTypes>.Default.Equals(global::MtgAdventure.Core.Content.CardTypes.None, __value_sacrificeTypes) == false)
            {
                writer.WritePropertyName(PropName_sacrifice_types);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_sacrificeTypes, CardTypes);
            }

            bool __value_changesColorWords = value.ChangesColorWords;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_changesColorWords) == false)
            {
                writer.WriteBoolean(PropName_changes_color_words, __value_changesColorWords);
            }

            global::System.Collections.Generic.IReadOnlyList<string>? __value_removedKeywords = value.RemovedKeywords;
            if (__value_removedKeywords != null)
            {
                writer.WritePropertyName(PropName_removed_keywords);
                IReadOnlyListStringSerializeHandler(writer, __value_removedKeywords);
            }

            bool __value_discardsX = value.DiscardsX;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_discardsX) == false)
            {
                writer.WriteBoolean(PropName_discards_x, __value_discardsX);
            }

            global::MtgAdventure.Core.Content.CardTypes? __value_exilesXOf = value.ExilesXOf;
            if (__value_exilesXOf.HasValue == true)
            {
                writer.WritePropertyName(PropName_exiles_x_of);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_exilesXOf, NullableCardTypes);
            }

            bool? __value_buybackCostsCards = value.BuybackCostsCards;
            if (__value_buybackCostsCards.HasValue == true)
            {
                writer.WritePropertyName(PropName_buyback_costs_cards);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_buybackCostsCards, NullableBoolean);
            }

            bool __value_kickerCostsCards = value.KickerCostsCards;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_kickerCostsCards) == false)
            {
                writer.WriteBoolean(PropName_kicker_costs_cards, __value_kickerCostsCards);
            }

            global::System.Collections.Generic.IReadOnlyList<bool>? __value_costChoicesTakeCards = value.CostChoicesTakeCards;
            if (__value_costChoicesTakeCards != null)
            {
                writer.WritePropertyName(PropName_cost_choices_take_cards);
                IReadOnlyListBooleanSerializeHandler(writer, __value_costChoicesTakeCards);
            }

            bool __value_spliceCostsMore = value.SpliceCostsMore;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_spliceCostsMore) == false)
            {
                writer.WriteBoolean(PropName_splice_costs_more, __value_spliceCostsMore);
            }

            global::System.Collections.Generic.IReadOnlyList<int>? __value_damagePerTarget = value.DamagePerTarget;
            if (__value_damagePerTarget != null)
            {
                writer.WritePropertyName(PropName_damage_per_target);
                IReadOnlyListInt32SerializeHandler(writer, __value_damagePerTarget);
            }

            bool __value_losesTarget = value.LosesTarget;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_losesTarget) == false)
            {
                writer.WriteBoolean(PropName_loses_target, __value_losesTarget);
            }

            bool __value_risksTarget = value.RisksTarget;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_risksTarget) == false)
            {
                writer.WriteBoolean(PropName_risks_target, __value_risksTarget);
            }

            bool __value_losesSelf = value.LosesSelf;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_losesSelf) == false)
            {
                writer.WriteBoolean(PropName_loses_self, __value_losesSelf);
            }

            int __value_damageToYou = value.DamageToYou;
            if (global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(0, __value_damageToYou) == false)
            {
                writer.WriteNumber(PropName_damage_to_you, __value_damageToYou);
            }

            bool __value_aiAvoids = value.AiAvoids;
            if (global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(false, __value_aiAvoids) == false)
            {
                writer.WriteBoolean(PropName_ai_avoids, __value_aiAvoids);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] AbilityViewCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Kind",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Abilities.AbilityKind),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Effect",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Effects.EffectKind?),
                Position = 1,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Amount",
                ParameterType = typeof(int),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "IsHarmful",
                ParameterType = typeof(bool),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "HasTarget",
                ParameterType = typeof(bool),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "TargetCount",
                ParameterType = typeof(int),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "TargetKind",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Abilities.TargetKind?),
                Position = 6,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "TargetsSpell",
                ParameterType = typeof(bool),
                Position = 7,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "TargetTypes",
                ParameterType = typeof(global::MtgAdventure.Core.Content.CardTypes),
                Position = 8,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "TargetColors",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Mana.ManaColors),
                Position = 9,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Text",
                ParameterType = typeof(string),
                Position = 10,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Rule",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Views.RuleKind?),
                Position = 11,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "FilterTypes",
                ParameterType = typeof(global::MtgAdventure.Core.Content.CardTypes),
                Position = 12,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "FilterColors",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Mana.ManaColors),
                Position = 13,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "FilterRequiresAttacking",
                ParameterType = typeof(bool),
                Position = 14,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "TargetRequiresAttacking",
                ParameterType = typeof(bool),
                Position = 15,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "FilterRequiresYouControl",
                ParameterType = typeof(bool),
                Position = 16,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ChangesAttackers",
                ParameterType = typeof(bool),
                Position = 17,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ChangesBlockers",
                ParameterType = typeof(bool),
                Position = 18,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ToughnessAmount",
                ParameterType = typeof(int),
                Position = 19,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "TargetsGraveyard",
                ParameterType = typeof(bool),
                Position = 20,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Destination",
                ParameterType = typeof(global::MtgAdventure.Core.Content.Zone?),
                Position = 21,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ControlDuration",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Abilities.EffectDuration?),
                Position = 22,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "GrantedRules",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.RuleKind>),
                Position = 23,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "GrantedKeywords",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 24,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "EffectKinds",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Effects.EffectKind>),
                Position = 25,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "LandType",
                ParameterType = typeof(string),
                Position = 26,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Trigger",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Abilities.TriggerEvent?),
                Position = 27,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ManaCost",
                ParameterType = typeof(int),
                Position = 28,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "RequiresTap",
                ParameterType = typeof(bool),
                Position = 29,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Limits",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Abilities.ActivationLimits),
                Position = 30,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SacrificesInCost",
                ParameterType = typeof(bool),
                Position = 31,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SacrificeTypes",
                ParameterType = typeof(global::MtgAdventure.Core.Content.CardTypes),
                Position = 32,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ChangesColorWords",
                ParameterType = typeof(bool),
                Position = 33,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "RemovedKeywords",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 34,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DiscardsX",
                ParameterType = typeof(bool),
                Position = 35,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ExilesXOf",
                ParameterType = typeof(global::MtgAdventure.Core.Content.CardTypes?),
                Position = 36,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "BuybackCostsCards",
                ParameterType = typeof(bool?),
                Position = 37,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "KickerCostsCards",
                ParameterType = typeof(bool),
                Position = 38,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "CostChoicesTakeCards",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<bool>),
                Position = 39,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SpliceCostsMore",
                ParameterType = typeof(bool),
                Position = 40,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DamagePerTarget",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<int>),
                Position = 41,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "LosesTarget",
                ParameterType = typeof(bool),
                Position = 42,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "RisksTarget",
                ParameterType = typeof(bool),
                Position = 43,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "LosesSelf",
                ParameterType = typeof(bool),
                Position = 44,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DamageToYou",
                ParameterType = typeof(int),
                Position = 45,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "AiAvoids",
                ParameterType = typeof(bool),
                Position = 46,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::MtgAdventure.Core.Rules.Views.ActionView"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActionView> ActionView
        {
            get => field ?? (field = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActionView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Rules.Views.ActionView)));
        }
    
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActionView> Create_ActionView(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Rules.Views.ActionView>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MtgAdventure.Core.Rules.Views.ActionView> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MtgAdventure.Core.Rules.Views.ActionView>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::MtgAdventure.Core.Rules.Views.ActionView((global::MtgAdventure.Core.Rules.Views.GameAction)args[0], (string)args[1], (int)args[2], (string)args[3], (string)args[4]),
                    PropertyMetadataInitializer = _ => ActionViewPropInit(options),
                    ConstructorParameterMetadataInitializer = ActionViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Rules.Views.ActionView).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new global::System.Type[]{typeof(global::MtgAdventure.Core.Rules.Views.GameAction), typeof(string), typeof(int), typeof(string), typeof(string)}, modifiers: null),
                    SerializeHandler = ActionViewSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Rules.Views.ActionView>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
