namespace MtgAdventure.Core.Content;

/// <summary>
/// The reminder text of a keyword ability.
/// </summary>
/// <param name="Name">
/// The keyword, for example "Flying".
/// </param>
/// <param name="Text">
/// What the word means, for example "(This creature can't be blocked except by
/// creatures with flying or reach.)".
/// </param>
public sealed record KeywordReminder(string Name, string Text);
