using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Content;

/// <summary>
/// A card as the rules see it: its printed characteristics and the abilities its script gives it.
/// Subtypes, supertypes and keywords are lowercase words.
/// </summary>
public sealed class CardDefinition
{
    public required string Id { get; init; }
    public required string Name { get; init; }
    public CardTypes Types { get; init; }
    public IReadOnlyList<string> Subtypes { get; init; } = [];
    public IReadOnlyList<string> Supertypes { get; init; } = [];
    public IReadOnlyList<string> Keywords { get; init; } = [];
    public ManaColors Colors { get; init; }
    public ManaCost ManaCost { get; init; } = ManaCost.Empty;
    public int? Power { get; init; }
    public int? Toughness { get; init; }
    public string OracleText { get; init; } = string.Empty;
    public IReadOnlyList<AbilityDefinition> Abilities { get; init; } = [];
    public IReadOnlyList<CardDefinition> Tokens { get; init; } = [];

    /// <summary>"Legendary Creature — Goblin Warrior": supertypes, types, then subtypes after a dash.</summary>
    public string TypeLine
    {
        get
        {
            var words = Supertypes.Concat(Types.Describe().Split(' ', StringSplitOptions.RemoveEmptyEntries))
                .Select(Capitalized);
            var line = string.Join(' ', words);
            return Subtypes.Count == 0 ? line : line + " — " + string.Join(' ', Subtypes.Select(Capitalized));
        }
    }

    private static string Capitalized(string word) =>
        word.Length == 0 ? word : char.ToUpperInvariant(word[0]) + word[1..].ToLowerInvariant();

    public override string ToString() => Name;
}
