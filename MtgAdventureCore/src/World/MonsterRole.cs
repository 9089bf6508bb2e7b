/*
 * Monster ranks, written to JSON as names by the generic converter.
 */
using System.Text.Json.Serialization;
namespace MtgAdventure.Core.World;
[JsonConverter(typeof(JsonStringEnumConverter<MonsterRole>))] public enum MonsterRole { Normal, Elite, Boss }
