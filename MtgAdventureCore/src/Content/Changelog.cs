namespace MtgAdventure.Core.Content;

/// <summary>
/// The set's version history, folded into versions.
/// </summary>
public sealed record ChangelogMajor(int Major, IReadOnlyList<ChangelogMinor> Minors)
{
    /// <summary>The expansion line's opening release.</summary>
    public ChangelogEntry Opening => Minors[^1].Opening;
}

/// <summary>Reads and groups changelog entries.</summary>
public static class Changelog
{
    private const string VersionPrefix = "## ";
    private const string SectionPrefix = "### ";
    private const string LinePrefix = "- ";
    private const string UnreleasedHeading = "Unreleased";

    /// <summary>
    /// Parses Keep a Changelog text into entries. An Unreleased heading gives an entry without a
    /// version; a section heading other than Added, Changed or Fixed is rejected.
    /// </summary>
    public static IReadOnlyList<ChangelogEntry> Parse(string text)
    {
        var entries = new List<ChangelogEntry>();
        Version? version = null;
        var versionTitle = string.Empty;
        List<ChangelogSection>? sections = null;
        List<string>? lines = null;

        // Splitting on '\n' alone leaves a trailing '\r' on CRLF text; the Trim below removes it,
        // so prefixes still match.
        foreach (var raw in text.Split('\n'))
        {
            var line = raw.Trim();

            // "## " is tested before "### " would be reached only because "### x" does not start
            // with "## " (its third character is '#'), so the order of these checks is safe to
            // keep.
            if (line.StartsWith(VersionPrefix, StringComparison.Ordinal))
            {
                // An entry is emitted only once a heading has started one, so text before the
                // first version heading never produces an entry.
                if (sections is not null)
                    entries.Add(new ChangelogEntry(version, versionTitle, sections));

                (version, versionTitle) = ParseHeading(line[VersionPrefix.Length..].Trim());
                sections = [];
                // Clearing lines makes bullets between a version heading and its first section
                // heading get dropped rather than joined to the previous version's last section.
                lines = null;
            }
            else if (line.StartsWith(SectionPrefix, StringComparison.Ordinal))
            {
                // A section heading before any version heading still opens an entry, with a null
                // version and empty title.
                sections ??= [];
                lines = [];
                // The section keeps the same list instance that later bullets are added to, so it
                // fills after being added.
                sections.Add(new ChangelogSection(ParseSectionKind(line[SectionPrefix.Length..].Trim()), lines));
            }
            else if (line.StartsWith(LinePrefix, StringComparison.Ordinal) && lines is not null)
            {
                lines.Add(line[LinePrefix.Length..].Trim());
            }
        }

        // The last version has no following heading to flush it, so it is added here; empty text
        // gives an empty list.
        if (sections is not null)
            entries.Add(new ChangelogEntry(version, versionTitle, sections));

        return entries;
    }

    /// <summary>Parses release notes, such as those served by the update channel, into one entry.</summary>
    public static ChangelogEntry ParseNotes(Version? version, string notes)
    {
        // Version headings in the notes are ignored; every section from every entry is merged into
        // the one entry, in order.
        var sections = Parse(notes).SelectMany(entry => entry.Sections).ToList();
        return new ChangelogEntry(version, string.Empty, sections);
    }

    /// <summary>
    /// Folds released entries into versions, newest first. Unreleased backlog is left out: a
    /// version lists what it shipped, not what is planned.
    /// </summary>
    public static IReadOnlyList<ChangelogMajor> Group(IEnumerable<ChangelogEntry> entries) =>
        entries
            .Where(entry => entry.Version is not null)
            .GroupBy(entry => entry.Version!.Major)
            .OrderByDescending(major => major.Key)
            .Select(major => new ChangelogMajor(major.Key,
                major
                    .GroupBy(entry => entry.Version!.Minor)
                    .OrderByDescending(minor => minor.Key)
                    .Select(minor => new ChangelogMinor(major.Key, minor.Key,
                        minor.OrderByDescending(entry => entry.Version!).ToList()))
                    .ToList()))
            .ToList();

    /// <summary>
    /// The kind of a release, read from how its version moved against the last one shown: a new
    /// major number is an expansion, otherwise a new minor number marks a content update and none a
    /// bugfix window.
    /// </summary>
    public static ReleaseKind KindOf(Version version, Version? older)
    {
        // With nothing shown before it, a release counts as the first even if it is a patch
        // number.
        if (older is null)
            return ReleaseKind.FirstRelease;

        if (version.Major != older.Major)
            return ReleaseKind.Expansion;

        // Only major and minor are compared, so 2.3.0 against 2.3.4 is Fixes and 2.4.0 against
        // 2.3.4 is ContentUpdate.
        return version.Minor == older.Minor ? ReleaseKind.Fixes : ReleaseKind.ContentUpdate;
    }

    private static (Version? Version, string Title) ParseHeading(string heading)
    {
        if (heading == UnreleasedHeading)
            return (null, string.Empty);

        // "1.2.0 (Dragons)" splits at the first '(' into version "1.2.0" and title "Dragons"; a
        // heading without '(' has an empty title.
        var title = heading.IndexOf('(');
        var versionText = title < 0 ? heading : heading[..title].Trim();
        var titleText = title < 0 ? string.Empty : heading[(title + 1)..].TrimEnd(')').Trim();

        // A version needs at least major.minor, so a heading like "2" throws here.
        if (!Version.TryParse(versionText, out var version))
            throw new ContentException($"Changelog heading '{heading}' is neither Unreleased nor a version.");

        return (version, titleText);
    }

    private static ChangelogSectionKind ParseSectionKind(string heading)
    {
        // Matching is case-sensitive, so "added" is rejected. Enum.TryParse also accepts numeric
        // text, which would pass as a kind.
        if (!Enum.TryParse<ChangelogSectionKind>(heading, ignoreCase: false, out var kind))
            throw new ContentException($"Changelog section '{heading}' is not Added, Changed or Fixed.");

        return kind;
    }
}
