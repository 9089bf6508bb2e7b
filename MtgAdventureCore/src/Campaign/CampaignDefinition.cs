using System.Text.Json;

using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Campaign;

/// <summary>
/// The whole campaign - one wizard per mana colour, plus the final boss.
/// </summary>
/// <param name="Wizards">One wizard per mana colour, any order.</param>
/// <param name="Arzakon">The campaign's final boss.</param>
public sealed record CampaignDefinition(
    IReadOnlyList<WizardDefinition> Wizards,
    MonsterDefinition Arzakon)
{
    /// <summary>
    /// The wizard belonging to one mana colour.
    /// </summary>
    /// <param name="color">The colour.</param>
    public WizardDefinition WizardOf(ManaColor color) =>
        Wizards.First(wizard => wizard.Color == color);

    /// <summary>
    /// Reads the campaign from JSON text, validating that it names exactly
    /// one wizard per colour.
    /// </summary>
    /// <param name="json">The JSON text.</param>
    public static CampaignDefinition Read(string json)
    {
        CampaignData? data;
        try
        {
            data = JsonSerializer.Deserialize(json, CampaignJsonContext.Default.CampaignData);
        }
        catch (JsonException exception)
        {
            // Only JsonException is converted to a content error; other failures propagate
            // unchanged.
            throw new ContentException("invalid campaign json: " + exception.Message);
        }

        // The JSON literal null deserializes to null rather than throwing, so it is reported
        // separately.
        if (data is null)
            throw new ContentException("empty campaign file");

        var wizards = data.Wizards.Select(wizard =>
        {
            // Enum.TryParse also accepts numeric strings such as "2", so a number naming a defined
            // colour passes; Colorless is rejected because it has no wizard.
            if (!Enum.TryParse(wizard.Color, ignoreCase: true, out ManaColor color) ||
                color == ManaColor.Colorless)
                throw new ContentException("unknown wizard colour '" + wizard.Color + "'");
            return new WizardDefinition(color, MonsterDefinition.FromData(wizard.Wizard));
        }).ToList();

        var missing = ManaColorExtensions.All
            .Where(color => color != ManaColor.Colorless && wizards.All(wizard => wizard.Color != color))
            .ToList();
        // A missing colour fails the check, and so does a count other than five, which catches a
        // duplicated colour when none is missing; in that case the message lists no colours.
        if (missing.Count > 0 || wizards.Count != 5)
            throw new ContentException(
                "the campaign needs exactly one wizard per colour; missing " +
                string.Join(", ", missing));

        return new CampaignDefinition(wizards, MonsterDefinition.FromData(data.Arzakon));
    }
}
