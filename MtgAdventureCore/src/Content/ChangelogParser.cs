namespace MtgAdventure.Core.Content;

/// <summary>
/// One section of a changelog entry and its change lines.
/// </summary>
public sealed record ChangelogSection(ChangelogSectionKind Kind, IReadOnlyList<string> Lines);

/// <summary>
/// One <c>## v{version} ({date})</c> block, in file order.
/// </summary>
public sealed record ChangelogEntry(Version? Version, string Date, IReadOnlyList<ChangelogSection> Sections)
{
    /// <summary>
    /// <c>true</c> when every section is itself empty - headings with no change lines to publish.
    /// </summary>
    public bool IsEmpty => Sections.All(section => section.Lines.Count == 0);
}

/// <summary>
/// One minor release's changelog block plus its patches, file order.
///
/// <para>
/// <c>Opening</c>/<c>Patches</c> split <see cref="Releases"/> at the index level - no
/// reordering of them is this type's job.
/// </para>
/// </summary>
public sealed record ChangelogMinor(int Major, int Minor, IReadOnlyList<ChangelogEntry> Releases)
{
    /// <summary>
    /// The earliest (bottom) release in file order: the one that opened this minor series.
    /// </summary>
    public ChangelogEntry Opening => Releases[^1];

    /// <summary>All patches, file order; empty for minors with no retained history.</summary>
    public IEnumerable<ChangelogEntry> Patches => Releases.Take(Releases.Count - 1);
}
