/*
 * Round-trips RelayMessage through JSON and checks its failure handling.
 */
using MtgAdventure.Networking.Relay;

namespace MtgAdventure.Tests.Networking;

public class RelayMessageTests
{
    [Fact]
    public void MessagesGoToSnakeCaseJsonAndBack()
    {
        var message = new RelayMessage
        {
            Type = "rooms",
            Version = 29,
            Codes = ["ABC23"],
            Rooms = [new RoomSummary { Code = "ABC23", Clients = 2, Listing = new RoomListing { Name = "Duels", Players = 2, MaxPlayers = 4 } }],
        };

        var json = message.ToJson();
        var back = RelayMessage.FromJson(json)!;

        // Property names go out in snake_case, and a property left unset is left out of the JSON.
        Assert.Contains("\"max_players\":4", json);
        Assert.DoesNotContain("\"room\"", json);
        Assert.Equal(message.Rooms[0], back.Rooms![0]);
        Assert.Equal(message.Codes, back.Codes);
        Assert.Equal(29, back.Version);
    }

    [Fact]
    public void UnreadableTextGivesNullAndFailureCarriesOnlyTheCode()
    {
        // Both broken JSON and a literal null read as null, with no exception.
        Assert.Null(RelayMessage.FromJson("{not json"));
        Assert.Null(RelayMessage.FromJson("null"));
        // A failure message carries only the type "error" and its code.
        Assert.Equal("{\"type\":\"error\",\"code\":\"room_full\"}", RelayMessage.Failure("room_full").ToJson());
    }
}
