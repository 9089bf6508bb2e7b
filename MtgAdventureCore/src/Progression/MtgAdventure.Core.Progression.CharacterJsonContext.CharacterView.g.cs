#pragma warning disable

namespace MtgAdventure.Core.Progression
{
    using global::MtgAdventure.Core.Rules.Mana;
    using global::MtgAdventure.Core.Rules.Views;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    internal sealed partial class CharacterJsonContext : JsonSerializerContext
    {
        private static JsonPropertyInfo[] AchievementViewPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[10];

            var info0 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Id,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Name,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Description,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Description", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Group,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Group",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Group", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            var info4 = new JsonPropertyInfoValues<global::MtgAdventure.Core.Progression.AchievementScope>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Scope,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Scope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Scope", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::MtgAdventure.Core.Progression.AchievementScope), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Progress,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Progress",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Progress", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            var info6 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Target,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Target",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Target", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            var info7 = new JsonPropertyInfoValues<global::MtgAdventure.Core.Progression.AchievementReward>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).Reward,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Reward",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("Reward", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::MtgAdventure.Core.Progression.AchievementReward), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

            var info8 = new JsonPropertyInfoValues<global::MtgAdventure.Core.Rules.Mana.ManaColor?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).RewardColor,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RewardColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("RewardColor", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::MtgAdventure.Core.Rules.Mana.ManaColor?), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            var info9 = new JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MtgAdventure.Core.Progression.AchievementView),
                Converter = null,
                Getter = static obj => ((global::MtgAdventure.Core.Progression.AchievementView)obj).IsMet,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsMet",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.AchievementView).GetProperty("IsMet", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);

            return properties;
        }

        private void AchievementViewSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MtgAdventure.Core.Progression.AchievementView value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteString(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteString(PropName_group, value.Group);
            writer.WritePropertyName(PropName_scope);
            JsonSerializer.Serialize(writer, value.Scope, this.AchievementScope);
            writer.WriteNumber(PropName_progress, value.Progress);
            writer.WriteNumber(PropName_target, value.Target);
            writer.WritePropertyName(PropName_reward);
            JsonSerializer.Serialize(writer, value.Reward, this.AchievementReward);
            writer.WritePropertyName(PropName_reward_color);
            JsonSerializer.Serialize(writer, value.RewardColor, NullableManaColor);
            writer.WriteBoolean(PropName_is_met, value.IsMet);

            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] AchievementViewCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(global::System.String),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(global::System.String),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Description",
                ParameterType = typeof(global::System.String),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Group",
                ParameterType = typeof(global::System.String),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Scope",
                ParameterType = typeof(global::MtgAdventure.Core.Progression.AchievementScope),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Progress",
                ParameterType = typeof(global::System.Int32),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Target",
                ParameterType = typeof(global::System.Int32),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Reward",
                ParameterType = typeof(global::MtgAdventure.Core.Progression.AchievementReward),
                Position = 7,
                HasDefaultValue = true,
                DefaultValue = global::MtgAdventure.Core.Progression.AchievementReward.None,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "RewardColor",
                ParameterType = typeof(global::MtgAdventure.Core.Rules.Mana.ManaColor?),
                Position = 8,
                HasDefaultValue = true,
                DefaultValue = null,
                IsNullable = true
            }
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::MtgAdventure.Core.Progression.CharacterView> CharacterView
        {
            get => _CharacterView ??= (JsonTypeInfo<global::MtgAdventure.Core.Progression.CharacterView>)Options.GetTypeInfo(typeof(global::MtgAdventure.Core.Progression.CharacterView));
        }

        private JsonTypeInfo<global::MtgAdventure.Core.Progression.CharacterView> Create_CharacterView(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::MtgAdventure.Core.Progression.CharacterView>(options, out JsonTypeInfo<global::MtgAdventure.Core.Progression.CharacterView> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::MtgAdventure.Core.Progression.CharacterView>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = args => new global::MtgAdventure.Core.Progression.CharacterView()
                    {
                        HasStarted = (bool)args[0],
                        IsNewHere = (bool)args[1],
                        Color = (string)args[2],
                        Sprite = (string)args[3],
                        Clothing = (global::MtgAdventure.Core.Rules.Mana.ManaColor?)args[4],
                        DuelsWon = (int)args[5],
                        DuelsLost = (int)args[6],
                        WizardsBeaten = (int)args[7],
                        Gold = (int)args[8],
                        Life = (int)args[9],
                        DuelLife = (int)args[10],
                        Commander = (global::MtgAdventure.Core.Rules.Views.CardView)args[11],
                        UsesCommanders = (bool)args[12],
                        Commanders = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>)args[13],
                        StarterCommanders = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Rules.Views.CardView>)args[14],
                        FoundPrintings = (global::System.Collections.Generic.IReadOnlyList<global::System.String>)args[15],
                        DeckCount = (int)args[16],
                        DeckProblem = (string?)args[17],
                        Decks = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.SavedDeckView>)args[18],
                        Achievements = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.AchievementView>)args[19],
                        ActiveDeck = (int)args[20],
                        UsesSideboards = (bool)args[21],
                        Cards = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.OwnedCardView>)args[22],
                        Equipment = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.OwnedEquipmentView>)args[23],
                        Worn = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.WornEquipmentView>)args[24],
                        Bonuses = (global::System.Collections.Generic.IReadOnlyList<global::System.String>)args[25],
                        TownName = (string?)args[26],
                        Shop = (global::MtgAdventure.Core.Progression.ShopView)args[27],
                        Rewards = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.RewardOfferView>)args[28],
                        DuelRewards = (global::MtgAdventure.Core.Progression.DuelRewardsView)args[29],
                        Quests = (global::MtgAdventure.Core.Quests.QuestLogView)args[30],
                        Amulets = (global::System.Collections.Generic.IReadOnlyDictionary<global::System.String, global::System.Int32>)args[31],
                        Spells = (global::System.Collections.Generic.IReadOnlyList<global::MtgAdventure.Core.Progression.SpellView>)args[32],
                        TownBiome = (global::MtgAdventure.Core.Rules.Mana.ManaColor?)args[33],
                        SpellOffer = (global::MtgAdventure.Core.Progression.SpellView?)args[34],
                        BarberPrice = (int)args[35],
                        Message = (string)args[36]
                    },
                    PropertyMetadataInitializer = _ => CharacterViewPropInit(options),
                    ConstructorParameterMetadataInitializer = CharacterViewCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::MtgAdventure.Core.Progression.CharacterView).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = CharacterViewSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::MtgAdventure.Core.Progression.CharacterView>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
