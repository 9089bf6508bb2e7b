using System.IO.Compression;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace MtgAdventure.Networking.Sync;

/// <summary>
/// A compressed view-diff message: the unpacked JSON has shape
/// <code>{ "seq": N, "hash": "…", "base": N?, "full"|"patch": {…} }</code>
/// and the wire form is <see cref="ViewSyncSender"/>'s Brotli output.
/// </summary>
internal static class ViewSync
{
    public const string SequenceName = "seq";

    public const string BaseName = "base";

    public const string HashName = "hash";

    public const string FullName = "full";

    public const string PatchName = "patch";

    // Unpacking stops inflating past this ceiling so a hostile peer cannot
    // expand a small input into an unbounded allocation.
    private const int MaxUnpackedBytes = 16 * 1024 * 1024;

    public static byte[] Unpack(byte[] packed)
    {
        using var brotli = new BrotliStream(new MemoryStream(packed), CompressionMode.Decompress);
        using var result = new MemoryStream();
        var chunk = new byte[81920];
        int count;
        while ((count = brotli.Read(chunk)) > 0)
        {
            // Checked before writing, so the result never exceeds the ceiling by even one chunk.
            if (result.Length + count > MaxUnpackedBytes)
            {
                throw new InvalidDataException("view message too large");
            }

            result.Write(chunk, 0, count);
        }

        return result.ToArray();
    }
}

/// <summary>
/// Server side: remembers the last published view as a JSON tree and
/// turns successive snapshots into Brotli-packed <see cref="JsonDelta"/>
/// patches. One instance per connection for a per-client view, or one shared
/// instance for a view every client in a scene receives. Not thread-safe;
/// the caller serializes encodes.
/// </summary>
public sealed class ViewSyncSender
{
    private readonly JsonDelta _delta;

    private JsonObject? _last;

    private int _lastSequence;

    private int _sequence;

    /// <summary>Sender and receiver should use the same <paramref name="delta"/>
    /// so that the view the receiver rebuilds hashes like the one sent.</summary>
    public ViewSyncSender(JsonDelta delta) => _delta = delta;

    /// <summary>
    /// Forgets the remembered view, so the next <see cref="Encode"/> ships the
    /// whole thing again. For paths that replaced the view through a channel
    /// that carries no diff, such as a server reload or teleport.
    /// </summary>
    public void Reset() => _last = null;

    /// <summary>
    /// Returns the packed bytes for the next snapshot. The first call, and the
    /// first after <see cref="Reset"/>, ships the whole view; later calls ship
    /// only the differences, an empty patch when nothing changed.
    /// </summary>
    public byte[] Encode(JsonObject view)
    {
        // A null patch means a full snapshot. When Diff finds no change it gives null, which
        // becomes an empty patch so the receiver still advances its sequence.
        var patch = _last is null ? null : _delta.Diff(_last, view) ?? new JsonObject();
        _sequence++;

        using var stream = new MemoryStream();
        // The Brotli stream must be disposed before ToArray so its final block is flushed. The
        // writer is disposed first and flushes into it.
        using (var brotli = new BrotliStream(stream, CompressionLevel.Optimal))
        using (var writer = new Utf8JsonWriter(brotli))
        {
            writer.WriteStartObject();
            writer.WriteNumber(ViewSync.SequenceName, _sequence);
            if (patch is not null)
            {
                // Base names the sequence this patch was diffed against, so a receiver holding any
                // other copy rejects it instead of corrupting it.
                writer.WriteNumber(ViewSync.BaseName, _lastSequence);
            }

            // The hash covers the whole resulting view, not the patch, so the receiver can verify
            // what it actually rebuilt.
            writer.WriteString(ViewSync.HashName, JsonDelta.Hash(view));
            writer.WritePropertyName(patch is null ? ViewSync.FullName : ViewSync.PatchName);
            (patch ?? view).WriteTo(writer);
            writer.WriteEndObject();
        }

        _last = view;
        _lastSequence = _sequence;
        return stream.ToArray();
    }
}

/// <summary>
/// Client side of <see cref="ViewSyncSender"/>: applies patches onto its
/// copy of the view. A patch whose base sequence does not match that copy,
/// a corrupted message or a hash mismatch drops the copy until a full
/// snapshot arrives; a fresh snapshot is asked for on the first loss and
/// then on every eighth one. Not thread-safe.
/// </summary>
public sealed class ViewSyncReceiver
{
    private readonly JsonDelta _delta;

    // Asking every time a message is lost would flood the server (each
    // request ships a full snapshot), which is why only the first loss asks
    // and later ones ask once every this many.
    private const int AskAgainEvery = 8;

    private JsonObject? _view;

    private int _sequence;

    private int _missed;

    /// <summary>Sender and receiver should use the same <paramref name="delta"/>
    /// so that the view rebuilt here hashes like the one sent.</summary>
    public ViewSyncReceiver(JsonDelta delta) => _delta = delta;

    /// <summary>Forgets the local copy, e.g. when the server switches to a view
    /// that must arrive complete.</summary>
    public void Reset()
    {
        _view = null;
        // Clearing the count makes the next loss after a reset ask for a snapshot straight away.
        _missed = 0;
    }

    /// <summary>
    /// Unpacks <paramref name="packed"/> and returns the updated view, or
    /// <c>null</c> when the message carries nothing to apply yet.
    /// <paramref name="needsFullView"/> reports whether the caller should ask the
    /// server for a fresh snapshot: the first loss of a good copy and then every
    /// <see cref="AskAgainEvery"/>th one.
    /// </summary>
    public JsonObject? Decode(byte[] packed, out bool needsFullView)
    {
        needsFullView = false;
        try
        {
            var message = JsonNode.Parse(ViewSync.Unpack(packed))!.AsObject();
            var sequence = message[ViewSync.SequenceName]!.GetValue<int>();
            var hash = message[ViewSync.HashName]!.GetValue<string>();
            JsonObject view;
            if (message[ViewSync.FullName] is JsonObject full)
            {
                // Detaching the node from the message lets it stand alone as the kept view.
                message.Remove(ViewSync.FullName);
                view = full; // full snapshot: start a fresh view
            }
            else if (_view is not null
                     && message[ViewSync.BaseName]?.GetValue<int>() == _sequence
                     && message[ViewSync.PatchName] is JsonObject patch)
            {
                // Apply changes the local copy in place. If the hash check below fails, Missed
                // drops that copy, so a half-patched view is never returned.
                _delta.Apply(_view, patch);
                view = _view;
            }
            else
            {
                // Missed or out-of-order patch: drop the copy
                return Missed(out needsFullView);
            }

            if (JsonDelta.Hash(view) != hash)
            {
                // Diverged; refuse to serve a broken copy.
                return Missed(out needsFullView);
            }

            _view = view;
            // The next patch must name this sequence as its base.
            _sequence = sequence;
            _missed = 0;
            return view;
        }
        catch (Exception exception) when (exception is not OutOfMemoryException)
        {
            return Missed(out needsFullView);
        }
    }

    /// <summary>
    /// Gives up on the local copy after a bad message, returning null and
    /// flagging whether a fresh snapshot is worth asking for yet.
    /// </summary>
    private JsonObject? Missed(out bool needsFullView)
    {
        _view = null;
        _missed++;
        // With AskAgainEvery at 8, consecutive misses ask on the 1st, 8th, 16th and 24th, and so
        // on.
        needsFullView = _missed == 1 || _missed % AskAgainEvery == 0;
        return null;
    }
}
