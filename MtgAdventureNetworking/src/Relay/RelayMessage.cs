/*
 * Models one relay protocol message as an immutable record with fixed JSON names, so every message
 * kind shares this shape and leaves fields it doesn't use null. Both directions of conversion go
 * through the RelayJsonContext type metadata.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MtgAdventure.Networking.Relay;

public sealed record RelayMessage
{
    /// <summary>
    /// Defaults to empty so a message whose JSON lacks "type" still yields a non-null Type.
    /// </summary>
    [JsonPropertyName("type")]
    public string Type { get; init; } = string.Empty;

    [JsonPropertyName("version")]
    public int? Version { get; init; }

    [JsonPropertyName("room")]
    public string? Room { get; init; }

    [JsonPropertyName("peer")]
    public int? Peer { get; init; }

    [JsonPropertyName("key")]
    public string? Key { get; init; }

    [JsonPropertyName("code")]
    public string? Code { get; init; }

    [JsonPropertyName("listing")]
    public RoomListing? Listing { get; init; }

    [JsonPropertyName("codes")]
    public List<string>? Codes { get; init; }

    [JsonPropertyName("rooms")]
    public List<RoomSummary>? Rooms { get; init; }

    public string ToJson() => JsonSerializer.Serialize(this, RelayJsonContext.Default.RelayMessage);

    /// <summary>
    /// Returns null instead of throwing on malformed JSON or mismatched field types, so callers
    /// must check the result before reading it.
    /// </summary>
    public static RelayMessage? FromJson(string text)
    {
        try
        {
            return JsonSerializer.Deserialize(text, RelayJsonContext.Default.RelayMessage);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// Builds an error reply that carries only the given code; for example, Failure("full") has
    /// Type "error" and Code "full".
    /// </summary>
    public static RelayMessage Failure(string code) => new() { Type = "error", Code = code };
}
