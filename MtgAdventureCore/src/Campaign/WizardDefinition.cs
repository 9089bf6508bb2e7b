/*
 * Immutable value record pairing a mana color with a monster definition.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Campaign;

public sealed record WizardDefinition(ManaColor Color, MonsterDefinition Wizard);
