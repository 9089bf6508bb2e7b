namespace MtgAdventure.Core.World;

/// <summary>
/// One town's standing, the live column of the island replaying its wins and losses as it is heard:
/// who stood there, whether the wizard won, the layout's own time stamp, the picked deck and its N
/// of total count. The band's shape, composed live, supersedes the page's hand
/// composition the render wore (no town departs; the page reads the feed's towns axis, ADR-0006). The
/// landing's tree strip is THIS column through AvatarJson.TreeGlyph (a win one accepting tree, a loss
/// one withering), so page and strip agree without the page carrying a second copy of the rotation.
/// A layout: its member order is the worldJson wire; it reaches the page over the feed (the page's
/// <c>View.fatten</c> stands up <c>main</c> and <c>standings</c>), not the browser-read head.
/// </summary>
public sealed record StandingView
{
    /// <summary>Whether the wizard won this town's encounter.</summary>
    public bool Won { get; init; }

    /// <summary>Whether the avatar stood on this banner. Defaults to <c>true</c>: every entry an AvatarView
    /// carries is a town its wizard stood in, and a resolved banner is always won, so the field is
    /// foresight (a declined master encounter: a same-hour island the wizard's active roster reaches
    /// that carries no banner, its wizard's hour won from the sibling).</summary>
    public bool Arrived { get; init; } = true;

    /// <summary>
    /// The page's <em>new</em> flag: a win earns it only when a wizard with a lower level (ADR-0006,
    /// reached before falling) first stands in this town (the resolver's rule; the default for renders
    /// that carry no such knowledge is false, the conservative set). A layout: its member order is the
    /// worldJson wire.
    /// </summary>
    public bool Novel { get; init; }

    /// <summary>The banner's name (the deck's human name, or the island's theme title for the
    /// avatar's bare <c>_fallback</c>).</summary>
    public required string Banner { get; init; }

    /// <summary>The banner's layout image, bare word capitalised <c>.png</c> (<c>swamp.png</c>);
    /// null when absent, the page paints the mark's glyph beside the name.</summary>
    public string? BannerImage { get; init; }

    /// <summary>The standing wizard's name; null where the render carried none (the null rides the
    /// worldHash fold as nothing, a render-input gap rather than an identity difference).</summary>
    public string? Wizard { get; init; }

    /// <summary>The layout's own time stamp, the UTC ISO-8601 of its <c>resolved_at</c> (identical
    /// strings sort identically, one instant one string); what the page wears as a banner's "days
    /// ago" and the world totals window by. Null where the render carried none (the null rides the
    /// worldHash fold as nothing, the render-input gap <see cref="Wizard"/> wears).</summary>
    public string? At { get; init; }

    /// <summary>The picked deck's basename (<c>plains.dck</c>, where a wizard's decks repeat a
    /// mark), the lead of the banner's own chant.</summary>
    public string? Deck { get; init; }

    /// <summary>
    /// The banner's <c>N of Total</c> line: because <c>Of</c> is the holder's reached level the same
    /// string on victory and defeat. One number per band (ADR-0017): the level the wizard reached is
    /// the HP it cost is the level the layout counts.
    /// </summary>
    public string? Of { get; init; }

    /// <summary>The deck's timestamp (the same validated <c>yyyymmdd-hh</c> the store list shows),
    /// the key that hour-decimates the red and the promote of ADR-0017; null where unknown, which the
    /// page treats as most recent.</summary>
    public string? DeckStamp { get; init; }
}
