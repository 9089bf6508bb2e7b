using MtgAdventure.Core.Rules.Effects;

namespace MtgAdventure.Core.Rules.Filters;

/// <summary>
/// Who or what an effect acts on: one of the <see cref="ReferenceKind"/> words ("you", "target",
/// "each_opponent", "this_card"), "targetN" for the Nth target, or filter text ("creature",
/// "creature_card+in_graveyard"), which stands for every object the filter matches.
/// </summary>
public sealed record Reference(ReferenceKind Kind, CardFilter? Filter = null, int TargetIndex = 0)
{
    public static Reference Parse(string text)
    {
        var word = text.Trim();
        if (word.StartsWith("target", StringComparison.Ordinal) && int.TryParse(word["target".Length..], out var number) && number > 0)
            return new(ReferenceKind.Target, null, number - 1);
        return ScriptWords<ReferenceKind>.TryParse(word, out var kind)
            ? new(kind)
            : new(ReferenceKind.Matching, CardFilter.Parse(word));
    }
}
