/*
 * Tests JsonDelta's diff, apply and hash on JSON views, then the sender and receiver built on it.
 * The receiver only follows the sender while it sees every encoding in order.
 */
using System.Text.Json.Nodes;
using MtgAdventure.Networking.Sync;

namespace MtgAdventure.Tests.Networking;

public class ViewSyncTests
{
    private static JsonObject View(string json) => JsonNode.Parse(json)!.AsObject();

    [Fact]
    public void DiffThenApplyRebuildsTheViewWithKeyedItemsInOrder()
    {
        var before = View("""{"turn":1,"gone":true,"cards":[{"id":1,"name":"a"},{"id":2,"name":"b"}],"me":{"life":20}}""");
        var after = View("""{"turn":2,"cards":[{"id":3,"name":"c"},{"id":1,"name":"a2"}],"me":{"life":18}}""");
        var delta = new JsonDelta();

        // Apply changes "before" in place, so it ends up equal to "after": "gone" is removed,
        // scalars change, and the "id"-keyed cards are reordered.
        var patch = delta.Diff(before, after)!;
        delta.Apply(before, patch);

        // "~k" in the patch names the key property used for the array.
        Assert.Equal("id", patch["cards"]!["~k"]!.GetValue<string>());
        Assert.True(JsonNode.DeepEquals(after, before));
        // Equal views give no patch at all.
        Assert.Null(delta.Diff(after, View(after.ToJsonString())));
    }

    [Fact]
    public void HashIgnoresPropertyOrderAndNulls()
    {
        // Properties with null values and property order make no difference to the hash.
        Assert.Equal(JsonDelta.Hash(View("""{"a":1,"b":null,"c":[2]}""")), JsonDelta.Hash(new JsonObject { ["c"] = new JsonArray(2), ["a"] = 1 }));
        Assert.NotEqual(JsonDelta.Hash(View("""{"a":1}""")), JsonDelta.Hash(View("""{"a":2}""")));
    }

    [Fact]
    public void NewKeyedItemsTravelAgainstASharedBaseline()
    {
        var baseline = View("""{"id":0,"name":"Bear","power":2}""");
        // Tags items by name and looks up a baseline for a tag, so a new item is sent as changes
        // from that baseline.
        var delta = new JsonDelta(item => item["name"]!.GetValue<string>(), tag => tag == "Bear" ? baseline.DeepClone().AsObject() : null);
        var target = View("""{"cards":[{"id":1}]}""");
        var after = View("""{"cards":[{"id":5,"name":"Bear","power":3}]}""");

        var patch = delta.Diff(target, after)!;
        delta.Apply(target, patch);

        // The new card 5 is keyed by its id and marked "~b" with the baseline tag, so only power 3
        // needs to differ from the baseline.
        Assert.Equal("Bear", patch["cards"]!["5"]!["~b"]!.GetValue<string>());
        // Card 1, missing from "after", is removed.
        Assert.True(JsonNode.DeepEquals(after, target));
    }

    [Fact]
    public void ReceiverFollowsTheSenderAndAsksForAFullViewAfterALoss()
    {
        var delta = new JsonDelta();
        var sender = new ViewSyncSender(delta);
        var receiver = new ViewSyncReceiver(delta);

        Assert.Equal(20, receiver.Decode(sender.Encode(new JsonObject { ["life"] = 20 }), out _)!["life"]!.GetValue<int>());
        Assert.Equal(18, receiver.Decode(sender.Encode(new JsonObject { ["life"] = 18 }), out _)!["life"]!.GetValue<int>());

        sender.Encode(new JsonObject { ["life"] = 15 });
        // The encoding for 15 never reached the receiver, so the one for 12 cannot be applied and
        // it asks for a full view.
        Assert.Null(receiver.Decode(sender.Encode(new JsonObject { ["life"] = 12 }), out var needsFullView));
        Assert.True(needsFullView);
        // Unreadable bytes give null without asking for a full view.
        Assert.Null(receiver.Decode([1, 2, 3], out needsFullView));
        Assert.False(needsFullView);

        sender.Reset();
        // After the sender's Reset, its next encoding is accepted again.
        Assert.Equal(9, receiver.Decode(sender.Encode(new JsonObject { ["life"] = 9 }), out _)!["life"]!.GetValue<int>());
    }
}
