/*
 * Answers stat and counter questions about a hypothetical source and first target without touching
 * game state. Each query maps a reference to its PreviewStats, and any reference or stat it cannot
 * answer returns null.
 */
namespace MtgAdventure.Core.Rules.Filters
{
    /// <summary>
    /// A read-only counterfactual over values with the shared grammar:
    /// X, references and terms. Unknown answers are data, not exceptions.
    /// </summary>
    public sealed record ValuePreview(int X, PreviewStats? Source, PreviewStats? Target)
    {
        /// <summary>
        /// These lookups are optional; when one is null, callers have no answer for that query.
        /// </summary>
        public Func<CardFilter, int?>? Count { get; init; }

        public Func<Reference, int?>? CountOf { get; init; }

        public int? Domain { get; init; }

        /// <summary>
        /// Colors has no numeric answer and yields null. Any stat other than power, toughness or
        /// colors falls through to mana value.
        /// </summary>
        public int? Stat(ObjectStat stat, Reference reference) =>
            Of(reference) is { } value ? stat switch
            {
                ObjectStat.Power => value.Power,
                ObjectStat.Toughness => value.Toughness,
                ObjectStat.Colors => null,
                _ => value.ManaValue,
            } : null;

        /// <summary>
        /// A known object with no counters of this kind gives 0. An unresolved reference gives
        /// null.
        /// </summary>
        public int? Counters(Reference reference, string kind) =>
            Of(reference) is { } value ? value.Counters.GetValueOrDefault(kind) : null;

        /// <summary>
        /// Only Self and the first target resolve. A target at index 1, or any other kind, yields
        /// null.
        /// </summary>
        private PreviewStats? Of(Reference reference) =>
            reference.Kind switch
            {
                ReferenceKind.Target when reference.TargetIndex == 0 => Target,
                ReferenceKind.Self => Source,
                _ => null,
            };
    }

    public sealed record PreviewStats(
        int Power,
        int Toughness,
        int ManaValue,
        IReadOnlyDictionary<string, int> Counters);
}
