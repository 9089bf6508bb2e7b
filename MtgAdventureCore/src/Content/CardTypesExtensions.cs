using MtgAdventure.Core.Rules;

namespace MtgAdventure.Core.Content;

/// <summary>
/// Helpers for <see cref="CardTypes"/> shared across the content and rules code.
/// </summary>
public static class CardTypesExtensions
{
    /// <summary>Every card type that stays on the battlefield.</summary>
    public const CardTypes Permanent = CardTypes.Artifact | CardTypes.Creature | CardTypes.Enchantment |
        CardTypes.Land | CardTypes.Planeswalker | CardTypes.Battle;

    /// <summary>
    /// This is true when any of the wanted flags is set, not only when all of them are.
    /// </summary>
    public static bool HasAny(this CardTypes types, CardTypes wanted) => (types & wanted) != 0;

    public static bool IsPermanent(this CardTypes types) => types.HasAny(Permanent);

    /// <summary>Reads a card type by name, ignoring case and surrounding spaces.</summary>
    public static CardTypes Parse(string name)
    {
        // None is refused even though it parses, so a blank or "None" name is treated as unknown.
        if (!Enum.TryParse<CardTypes>(name.Trim(), true, out var type) || type == CardTypes.None)
            throw new ContentException("unknown card type '" + name + "'");

        return type;
    }

    /// <summary>The names of the types that are set, separated by spaces.</summary>
    public static string Describe(this CardTypes types) =>
        string.Join(' ', Enum.GetValues<CardTypes>().Where(type => type != CardTypes.None && (types & type) != 0));
}
