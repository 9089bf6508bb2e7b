using System.Buffers;
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace MtgAdventure.Networking.Sync;

/// <summary>
/// In a patch, null removes a field and a nested object recurses. A keyed array travels as an
/// object holding "~k", an optional "~o", and per-key changes.
/// </summary>
public sealed class JsonDelta
{
    private const string KeyName = "~k";
    private const string OrderName = "~o";
    private const string BaselineName = "~b";
    /// <summary>
    /// "id" is tried before "seat".
    /// </summary>
    private static readonly string[] KeyCandidates = ["id", "seat"];
    private const int HashBytes = 16;

    /// Stamps a new keyed item with a tag derived from its identity, and the
    /// baselines keyed by that tag.
    private readonly Func<JsonObject, string>? _baselineTag;
    private readonly Func<string, JsonObject?>? _baseline;

    public JsonDelta(Func<JsonObject, string>? baselineTag = null, Func<string, JsonObject?>? baseline = null)
    {
        _baselineTag = baselineTag;
        _baseline = baseline;
    }

    /// The change from before to after, or null when nothing actually changed.
    public JsonObject? Diff(JsonObject before, JsonObject after)
    {
        var patch = new JsonObject();

        foreach (var (name, value) in after)
        {
            // A null in after counts as absent, so it becomes a removal only if before held a
            // value.
            if (value is null)
            {
                if (before[name] is not null)
                    patch[name] = null;
                continue;
            }

            var previous = before[name];
            if (previous is null)
                patch[name] = value.DeepClone();
            else if (Change(previous, value) is { } change)
                patch[name] = change;
        }
        // Fields missing from after are removed too. A null in a patch never carries a value.
        foreach (var (name, value) in before)
        {
            if (value is not null && after[name] is null)
                patch[name] = null;
        }

        return patch.Count > 0 ? patch : null;
    }

    public void Apply(JsonObject target, JsonObject patch)
    {
        foreach (var (name, change) in patch)
        {
            if (change is null)
            {
                target.Remove(name);
                continue;
            }

            // An object change on an object recurses and an object change on an array is keyed.
            // Anything else, plain arrays included, replaces the old value.
            if (target[name] is JsonObject currentObject && change is JsonObject changeObject)
            {
                Apply(currentObject, changeObject);
                continue;
            }
            if (target[name] is JsonArray currentArray && change is JsonObject keyed)
            {
                target[name] = ApplyKeyed(currentArray, keyed);
                continue;
            }

            target[name] = change.DeepClone();
        }
    }

    public static string Hash(JsonNode node)
    {
        var output = new ArrayBufferWriter<byte>();
        using (var writer = new Utf8JsonWriter(output))
            WriteCanonical(writer, node);

        // First 16 bytes of SHA-256, 24 Base64 characters.
        return Convert.ToBase64String(SHA256.HashData(output.WrittenSpan).AsSpan(0, HashBytes));
    }

    /// The change from an older value, or null for no change. Arrays are replaced
    /// wholly unless they can be matched by Id; objects are not rebuilt wholesale.
    private JsonNode? Change(JsonNode old, JsonNode value)
    {
        // {"a":null} and {} differ here, but Diff returns null for them, so no entry is made.
        if (JsonNode.DeepEquals(old, value))
            return null;

        return old switch
        {
            JsonObject objects when value is JsonObject updated => Diff(objects, updated),
            JsonArray items when value is JsonArray replacement && KeyOf(items, replacement) is { } key =>
                DiffKeyed(items, replacement, key),
            _ => value.DeepClone(),
        };
    }

    /// Items matched by an Id (or Seat): the receiver then has the same element
    /// order as the sender without the indices shifting under it.
    private JsonObject? DiffKeyed(JsonArray before, JsonArray after, string key)
    {
        // "~k" is always present, so Count > 1 below means something changed.
        var patch = new JsonObject { [KeyName] = key };
        // IsKeyed guaranteed unique keys, so ToDictionary cannot throw on duplicates.
        var old = before
            .ToDictionary(item => KeyValue(item!, key), item => item!.AsObject());
        var order = new JsonArray();
        foreach (var item in after.Select(item => item!.AsObject()))
        {
            var itemKey = KeyValue(item, key);
            order.Add(itemKey);
            if (!old.TryGetValue(itemKey, out var previous))
                patch[itemKey.ToString()] = NewItem(item);
            else if (Diff(previous, item) is { } change)
                patch[itemKey.ToString()] = change;
        }

        // Removals travel only through "~o", because the receiver keeps only listed keys. A new
        // item always changes the key sequence, so "~o" comes with it.
        if (!before.Select(item => KeyValue(item!, key)).SequenceEqual(order.Select(id => id!.GetValue<int>())))
            patch[OrderName] = order;

        return patch.Count > 1 ? patch : null;
    }

    /// A new keyed item travels as a delta against its baseline when the sender
    /// and the receiver share the very same baseline; otherwise it travels whole.
    private JsonObject NewItem(JsonObject item)
    {
        if (_baselineTag?.Invoke(item) is not { } tag || _baseline?.Invoke(tag) is not { } baseline)
            return item.DeepClone().AsObject();

        // An item equal to its baseline still carries its "~b" tag.
        var change = Diff(baseline, item) ?? new JsonObject();
        change[BaselineName] = tag;
        return change;
    }

    /// The receiver's side of a keyed change: new fields, new items, removed
    /// items, reordered items.
    private JsonArray ApplyKeyed(JsonArray items, JsonObject patch)
    {
        var key = patch[KeyName]!.GetValue<string>();
        var wanted = patch[OrderName] is JsonArray order
            ? order.Select(item => item!.GetValue<int>()).ToList()
            : items.Select(item => KeyValue(item!, key)).ToList();
        var byKey = items.ToDictionary(item => KeyValue(item!, key), item => item!.AsObject());

        // A node can have only one parent, so items must let go of them before result adds them.
        items.Clear();
        foreach (var (name, change) in patch)
        {
            if (name is KeyName or OrderName)
                continue;

            // A non-numeric name throws FormatException.
            var itemKey = int.Parse(name, NumberFormatInfo.InvariantInfo);
            var itemChange = change!.AsObject();
            if (byKey.TryGetValue(itemKey, out var item))
                Apply(item, itemChange);
            else
                byKey[itemKey] = NewItemFrom(itemChange);
        }
        var result = new JsonArray();
        foreach (var itemKey in wanted)
            result.Add(byKey[itemKey]);
        return result;
    }

    /// A delta-based new item: the baseline its tag names, with the change on top.
    private JsonObject NewItemFrom(JsonObject entry)
    {
        if (entry[BaselineName] is not { } tag)
            return entry.DeepClone().AsObject();

        // Both sides must resolve the tag, otherwise the patch is rejected.
        var item = _baseline?.Invoke(tag.GetValue<string>())
            ?? throw new InvalidDataException($"no baseline for {tag}");
        var change = entry.DeepClone().AsObject();
        change.Remove(BaselineName);
        Apply(item, change);

        return item;
    }

    /// The Id marking every item when both arrays have one (JSON Value kind: number).
    private static string? KeyOf(JsonArray before, JsonArray after)
        => KeyCandidates.FirstOrDefault(key => IsKeyed(before, key) && IsKeyed(after, key));

    private static bool IsKeyed(JsonArray items, string key)
    {
        HashSet<int> seen = [];
        return items.All(item =>
            item is JsonObject values
            && values[key] is JsonValue { } value
            && value.GetValueKind() == JsonValueKind.Number
            && value.TryGetValue<int>(out var id)
            && seen.Add(id));
    }

    private static int KeyValue(JsonNode item, string key)
        => item[key]!.GetValue<int>();

    private static void WriteCanonical(Utf8JsonWriter writer, JsonNode? node)
    {
        switch (node)
        {
            case null:
                writer.WriteNullValue();
                break;
            case JsonObject values:
                writer.WriteStartObject();
                // Null properties are dropped and names sorted ordinally, so {"a":null} hashes
                // like {} and property order never matters.
                foreach (var (name, value) in values.Where(entry => entry.Value is not null)
                             .OrderBy(entry => entry.Key, StringComparer.Ordinal))
                {
                    writer.WritePropertyName(name);
                    WriteCanonical(writer, value);
                }
                writer.WriteEndObject();
                break;
            case JsonArray items:
                writer.WriteStartArray();
                foreach (var item in items)
                    WriteCanonical(writer, item);
                writer.WriteEndArray();
                break;
            case JsonValue value when value.GetValueKind() == JsonValueKind.String:
                writer.WriteStringValue(value.GetValue<string>());
                break;
            case JsonValue value when value.GetValueKind() == JsonValueKind.Number:
                // Numbers that fit in a long are written as integers, all others as doubles. They are
                // read from their JSON text, so a value built from an int hashes like the parsed one.
                var number = value.ToJsonString();
                if (long.TryParse(number, NumberStyles.AllowLeadingSign, NumberFormatInfo.InvariantInfo, out var integer))
                    writer.WriteNumberValue(integer);
                else
                    writer.WriteNumberValue(double.Parse(number, NumberFormatInfo.InvariantInfo));
                break;
            default:
                // The remaining values are true or false.
                writer.WriteBooleanValue(node.GetValueKind() == JsonValueKind.True);
                break;
        }
    }
}
