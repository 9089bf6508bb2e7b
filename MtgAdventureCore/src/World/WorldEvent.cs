using System.Text.Json;
using System.Text.Json.Serialization;

namespace MtgAdventure.Core.World;

/// <summary>
/// Container-free world event describing a single change to the world state
/// for one player, with optional details about what was affected.
/// </summary>
public sealed record WorldEvent(
    WorldEventKind Kind,
    string PlayerKey,
    System.Int32? MonsterId = null,
    System.Int32? TownId = null,
    MtgAdventure.Core.Rules.Mana.ManaColor? WizardColor = null,
    MonsterRole? Role = null,
    System.Int32? QuestId = null,
    System.Int32? DungeonId = null,
    MtgAdventure.Core.Dungeons.DungeonLoot? Loot = null,
    MtgAdventure.Core.Regions.Region? Region = null,
    MtgAdventure.Core.Content.MonsterDefinition? Monster = null,
    MtgAdventure.Core.Sites.Site? Site = null,
    string? DeckId = null);
