namespace MtgAdventure.Core.Rules;

/// <summary>A card added to or removed from a deck before the game, as the engine sees it.</summary>
public sealed record AnteChange(
    int Owner,
    string CardId,
    string PrintingId,
    int? PromisedTo,
    bool IsAdded);

/// <summary>A card changing hands for good.</summary>
public sealed record OwnershipChange(int From, int To, string CardId, string PrintingId);

/// <summary>
/// What a card chose, carried over to the card it became.
/// Empty when it came from elsewhere.
/// </summary>
public sealed record ObjectMemory(
    IReadOnlyList<int> Objects,
    IReadOnlyList<int> Players,
    int Amount)
{
    /// <summary>
    /// Shared instance for cards with nothing carried over.
    /// </summary>
    public static readonly ObjectMemory Empty = new([], [], 0);

    /// <summary>
    /// All three parts must be empty; a memory holding only an amount of zero with no objects or
    /// players is treated as nothing remembered.
    /// </summary>
    public bool IsEmpty => Objects.Count == 0 && Players.Count == 0 && Amount == 0;
}

/// <summary>
/// A frozen copy of what a card *was* at a moment.
///
/// A card may stop existing but a reference to it remaining, while being used
/// to determine information that the game needs about that now-departed object
/// (such as for a "leaves the battlefield" ability) or for an effect that's
/// still on the stack.
/// </summary>
public sealed record HistoryEntry(
    HistoryKind Kind,
    int Turn,
    int Seat,
    GameObject Subject,
    Characteristics Characteristics,
    int Amount = 0,
    Target? Other = null,
    int Batch = 0)
{
    /// <summary>Whether <paramref name="item"/> is this event's object, in any life of it.</summary>
    public bool OtherIs(GameObject item) =>
        Other?.ObjectId is not null &&
            (Other.Value.ObjectId == item.Id || Other.Value.ObjectId == item.PreviousId);

    /// <summary>
    /// Matches either the subject's current identity or the one it had before changing zones, so an
    /// event recorded under the old id still counts for the card it became. Only the current and
    /// immediately previous ids are checked.
    /// </summary>
    public bool SubjectIs(GameObject item) =>
        Subject.Id == item.Id || Subject.Id == item.PreviousId;
}
