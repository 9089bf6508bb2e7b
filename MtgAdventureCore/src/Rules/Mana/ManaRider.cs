namespace MtgAdventure.Core.Rules.Mana;

/// <summary>An ability granted to the spell the mana is spent to cast.</summary>
public enum ManaRider
{
    /// <summary>
    /// None is the default (value 0), meaning the mana grants nothing to the spell.
    /// </summary>
    None,
    /// <summary>"This spell can't be countered."</summary>
    CantBeCountered,
    /// <summary>"It gains haste until end of turn."</summary>
    GainsHaste,
}
