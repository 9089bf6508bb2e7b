namespace MtgAdventure.Core.Rules.Mana;

/// <summary>
/// What a tapped permanent's mana may be spent on.
/// </summary>
public enum ManaUse
{
    /// <summary>
    /// Any is the only unrestricted value. Every other member narrows spending, and Spells and
    /// NotSpells exclude each other.
    /// </summary>
    Any,              // unaffected
    ArtifactSpell,    // only to cast artifact spells
    ArtifactAbility,  // only to activate artifact abilities
    CumulativeUpkeep, // only to pay cumulative upkeep
    CastObject,       // only to cast a particular card
    CreatureSpell,    // only to cast creature spells
    NotSpells,        // only to pay abilities' costs, never spells
    Spells,           // only to cast spells — never abilities' costs
    /// <summary>
    /// This accepts both uses that ArtifactSpell and ArtifactAbility each allow alone.
    /// </summary>
    ArtifactSpellOrAbility, // to an artifact spell or artifact abilities
    LegendarySpell,   // only to cast legendary spells
    MulticoloredSpell, // only to cast multicolored spells
}
