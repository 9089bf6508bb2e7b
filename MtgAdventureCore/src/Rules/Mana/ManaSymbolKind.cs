namespace MtgAdventure.Core.Rules.Mana;

/// <summary>The shape of one mana-cost symbol.</summary>
public enum ManaSymbolKind
{
    /// <summary>
    /// Generic accepts any mana, but Colorless accepts only colorless mana. A {C} cost cannot be
    /// paid with coloured mana.
    /// </summary>
    Generic,            // {3}, {1} — any color or colorless
    Colored,            // {W} {U} {B} {R} {G}
    Colorless,          // {C} — must be paid with colorless mana specifically
    Hybrid,             // {G/W} — pay either color
    TwoGenericHybrid,   // {2/W} — pay {W} or two generic
    /// <summary>
    /// Either branch is a legal payment, so costs with Hybrid, TwoGenericHybrid or Phyrexian have
    /// more than one total.
    /// </summary>
    Phyrexian,          // {W/P} — pay {W} or 2 life
    VariableX,          // {X}
    Snow,               // {S} — a snow mana source
}
