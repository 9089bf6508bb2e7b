using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

// One member of an encounter roster.
public sealed record EncounterMemberView(string Name, string Sprite, ManaColors Colors);
