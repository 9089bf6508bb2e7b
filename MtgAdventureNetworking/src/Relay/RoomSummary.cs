using System.Text.Json.Serialization;

namespace MtgAdventure.Networking.Relay;

/// <summary>
/// One room in the relay's answer to a room query: its code, how many clients the relay holds in it,
/// and the host's listing.
/// </summary>
public sealed record RoomSummary
{
    [JsonPropertyName("code")]
    public string Code { get; init; } = string.Empty;

    [JsonPropertyName("clients")]
    public int Clients { get; init; }

    [JsonPropertyName("listing")]
    public RoomListing? Listing { get; init; }
}
