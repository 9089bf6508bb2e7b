using MtgAdventure.Core.Content;

namespace MtgAdventure.Core.Rules.Mana;

/// <summary>
/// What a mana may be spent on, and what it brings along. The default is unrestricted mana.
/// </summary>
public readonly record struct ManaRestriction(
    ManaUse Use = ManaUse.Any,
    int ObjectId = 0,
    ManaRider Rider = ManaRider.None,
    CardTypes RiderSpellTypes = CardTypes.None,
    bool LastsUntilEndOfTurn = false,
    bool IsSnow = false,
    bool IsFromBasicLand = false,
    bool IsRestricted = false);
