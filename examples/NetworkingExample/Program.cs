using System.Text.Json.Nodes;
using MtgAdventure.Networking;
using MtgAdventure.Networking.Relay;
using MtgAdventure.Networking.Sessions;
using MtgAdventure.Networking.Sync;

// A room code, its invite link, and the code read back from the link.
var code = RoomCodes.Generate();
var invite = RoomCodes.InviteLink(code);
Console.WriteLine($"room {code}, invite {invite}, read back {RoomCodes.FromInvite(invite)}");

// A relay message to JSON and back.
var message = new RelayMessage { Type = "host", Room = code, Listing = new RoomListing { Name = "Friday duels", MaxPlayers = 4 } };
var json = message.ToJson();
Console.WriteLine($"relay message {json}, reads back equal: {RelayMessage.FromJson(json)?.Listing == message.Listing}");

// A login admitted by the session gate.
var gate = new SessionGate(new SessionRegistry(), "content-1");
var admission = gate.Admit(new SessionRequest(2, "", "  Ajani\u0007 ", 29, "content-1"), 0, 4, _ => false);
Console.WriteLine($"admitted {admission.Session?.DisplayName} on peer {admission.Session?.Peer}");

// A view sent as a full snapshot, then as a patch.
var delta = new JsonDelta();
var sender = new ViewSyncSender(delta);
var receiver = new ViewSyncReceiver(delta);
receiver.Decode(sender.Encode(new JsonObject { ["turn"] = 1, ["life"] = 20 }), out _);
var view = receiver.Decode(sender.Encode(new JsonObject { ["turn"] = 2, ["life"] = 17 }), out var needsFullView);
Console.WriteLine($"view after patch {view?.ToJsonString()}, needs full view: {needsFullView}");
