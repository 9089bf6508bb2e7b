/*
 * Kinds of map entity, written to JSON by name, not number.
 */
using System.Text.Json.Serialization;
namespace MtgAdventure.Core.World;
[JsonConverter(typeof(JsonStringEnumConverter))] public enum EntityKind { Monster, Shop, Shrine }
