using MtgAdventure.Core.Rules.Mana;
using MtgAdventure.Core.World;
using System.Linq;

namespace MtgAdventure.Core.Progression;

/// <summary>
/// A player's cross-town identity and advancement — the reward that carries
/// between servers.
/// </summary>
/// <remarks>
/// The presence the server keeps may be edited since the town's last
/// confirmation, which is what <see cref="IsEdited"/> marks.
///
/// The presence deals in plain, self-contained values — dictionaries that
/// are always copied whole, never as deltas, so a half-applied map cannot be
/// mistaken for a complete one.
/// </remarks>
public sealed class WorldPresence
{
    /// <summary>
    /// The persistent identity, matching <see cref="Character.Id"/>.
    /// </summary>
    public required string CharacterId { get; init; }

    /// <summary>
    /// The adventurer's secret, as the town assigned it.
    /// </summary>
    public string Token { get; set; } = string.Empty;

    /// <summary>
    /// Town-owned: ApplyTo never writes it back onto a character.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>The body sprite (see <see cref="Character.Sprite"/>).</summary>
    public string Sprite { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to 20 only for a presence built without From; From always overwrites it with the
    /// character's gold.
    /// </summary>
    public int Gold { get; set; } = ProgressionRules.StartingGold;

    /// <summary>
    /// Town-owned, like Sprite and Clothing; not applied back.
    /// </summary>
    public ManaColor? Color { get; set; }

    /// <summary>
    /// The costume (see <see cref="Character.Clothing"/>).
    /// </summary>
    public ManaColor? Clothing { get; set; }

    /// <summary>
    /// Like Gold, this default of 10 is replaced by From with the character's own life.
    /// </summary>
    public int Life { get; set; } = ProgressionRules.StartingLife;

    /// <summary>
    /// Carried so the server knows where an identity last adventured.
    /// </summary>
    public int? LastTownId { get; set; }

    /// <summary>
    /// Which spot in the town the adventurer is standing on; it is not
    /// written back onto a character.
    /// </summary>
    public GridPosition? Position { get; set; }

    /// <summary>
    /// From fills this with a new list holding the character's quests, so adding or removing
    /// entries here leaves the character's list alone.
    /// </summary>
    public List<Quests.Quest> Quests { get; init; } = new();

    /// <summary>
    /// Every amulet worn, colors whose stock is empty omitted.
    /// </summary>
    public Dictionary<ManaColor, int> Amulets { get; init; } = new();

    /// <summary>
    /// Keyed by merchant id; From copies the map, though each ShopPurchases value is passed over as
    /// it stands.
    /// </summary>
    public Dictionary<int, ShopPurchases> ShopPurchases { get; init; } = new();

    /// <summary>
    /// The character's standing — <see cref="Character.DuelsWon"/>,
    /// <see cref="Character.DuelsLost"/> and <see cref="Character.WizardsBeaten"/>.
    /// </summary>
    public int DuelsWon { get; set; }

    /// <summary>
    /// Copied to and from the character as it stands.
    /// </summary>
    public int DuelsLost { get; set; }

    /// <summary>
    /// Copied to and from the character as it stands.
    /// </summary>
    public int WizardsBeaten { get; set; }

    /// <summary>
    /// The revision this presence reflects.
    /// </summary>
    public long ConfirmedRevision { get; set; }

    /// <summary>
    /// True while an edit the server made has not been saved back to the
    /// town the character is in.
    /// </summary>
    public bool IsEdited { get; set; }

    /// <summary>
    /// Whether the adventurer's body is still the one this town handed out
    /// (<see cref="Character.HasStarterHere"/>).
    /// </summary>
    public bool HasStarter { get; set; }

    /// <summary>
    /// Copies this identity from a character the server is holding.
    /// </summary>
    public static WorldPresence From(Character character, string token, GridPosition? position,
        long confirmedRevision)
        => new()
        {
            CharacterId = character.Id,
            Token = token,
            Name = character.Name,
            Sprite = character.Sprite,
            Color = character.Color,
            Clothing = character.Clothing,
            Gold = character.Gold,
            LastTownId = character.LastTownId,
            Life = character.Life,
            Position = position,
            Quests = new List<Quests.Quest>(character.Quests),
            Amulets = new Dictionary<ManaColor, int>(
                character.Amulets.Where(entry => entry.Value > 0)),
            ShopPurchases = new Dictionary<int, ShopPurchases>(character.ShopPurchases),
            DuelsWon = character.DuelsWon,
            DuelsLost = character.DuelsLost,
            WizardsBeaten = character.WizardsBeaten,
            ConfirmedRevision = confirmedRevision,
            IsEdited = character.IsEdited,
            HasStarter = character.HasStarterHere,
        };

    /// <summary>
    /// Writes this presence onto a character without touching anything the
    /// town owns — identity, costume, body and location all stay exactly as
    /// the town last left them.
    /// </summary>
    public void ApplyTo(Character character)
    {
        // Token, CharacterId, Name, Sprite, Color and Clothing are town-owned:
        // none of them is a progression fact. Position is not applied either.
        character.Gold = Gold;
        // LastTownId is written back even though position is not, so a null here clears the
        // character's last town.
        character.LastTownId = LastTownId;
        character.Life = Life;

        // Clearing before adding keeps the list from doubling up when the same presence is applied
        // on more than one arrival.
        character.Quests.Clear();
        character.Quests.AddRange(Quests);

        // Amulets is copied as a whole map, not merged: clearing first drops colors the character
        // held but this presence omits, so a color missing here ends at no stock rather than
        // keeping a stale count.
        character.Amulets.Clear();
        foreach (var (color, count) in Amulets)
            character.Amulets[color] = count;

        // Cleared and refilled whole for the same reason as amulets: a merchant absent from this
        // presence must not keep its earlier purchases on the character.
        character.ShopPurchases.Clear();
        foreach (var (merchantId, state) in ShopPurchases)
            character.ShopPurchases[merchantId] = state;

        // Standing is fact, not body, so it is carried over as it stands.
        character.DuelsWon = DuelsWon;
        // Copied together with DuelsWon so the three counts come from the same presence.
        character.DuelsLost = DuelsLost;
        character.WizardsBeaten = WizardsBeaten;

        // OR rather than assign: presence comes round with every arrival,
        // and a town's own, separately earned edit must not be erased by a
        // presence that predates it.
        character.IsEdited |= IsEdited;
        // Unlike IsEdited this is assigned outright, so a false here turns the town's flag off.
        character.HasStarterHere = HasStarter;
    }
}
