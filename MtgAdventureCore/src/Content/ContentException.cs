namespace MtgAdventure.Core.Content;

/// <summary>Content data that cannot be trusted.</summary>
public sealed class ContentException : Exception
{
    /// <summary>
    /// Thrown by Changelog for headings and sections it cannot read.
    /// </summary>
    public ContentException(string message) : base(message)
    {
    }
}
