using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Core.Rules.Effects;

// ---------- IgnoreLandwalk — the blocking rule -------

/// <summary>
/// ignore_landwalk: creatures with the named landwalk can be blocked as though they didn't have it.
/// `walk` names the landwalk the grant waives: a literal landwalk keyword, or "landwalk"
/// for every landwalk.
/// </summary>
public sealed class IgnoreLandwalkEffect : Effect<IgnoreLandwalkEffect.Parameters>
{
    /// <inheritdoc />
    public override EffectKind Kind => EffectKind.IgnoreLandwalk;

    /// <inheritdoc />
    public override bool CanBeStatic => true;

    /// <inheritdoc />
    public override bool IsPlayerRule => true;

    /// <inheritdoc />
    protected override Parameters ReadParameters(ScriptParameters parameters)
    {
        // Without walk the value is empty, which is not "landwalk"; it passes only if
        // Keywords.Landwalks holds it, and otherwise it is rejected here.
        string walk = parameters.Text("walk", string.Empty);
        // The word "landwalk" is accepted on its own because Covers treats it as a wildcard
        // matching every landwalk keyword.
        if (!Keywords.Landwalks.Contains(walk) && walk != "landwalk")
            throw new System.FormatException("walk=" + walk + " is not a landwalk");
        return new Parameters(walk);
    }

    /// <inheritdoc />
    public override string Describe(Parameters parameters, EffectText text) =>
        "creatures with " + EffectText.Words(parameters.Walk) +
        " can be blocked as though they didn't have it";

    /// <param name="Walk">The landwalk waived — a literal landwalk keyword, or "landwalk" for every.</param>
    public sealed record Parameters(string Walk)
    {
        /// <summary>Whether a creature's landwalk keyword string is one this grant waives.</summary>
        public bool Covers(string walk) => Walk == walk || Walk == "landwalk";
    }
}
