using System.Text.Json.Serialization;

namespace MtgAdventure.Networking.Relay;

/// <summary>
/// What a host publishes about its room.
/// </summary>
public sealed record RoomListing
{
    [JsonPropertyName("name")]
    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("players")]
    public int Players { get; init; }

    [JsonPropertyName("max_players")]
    public int MaxPlayers { get; init; }
}
