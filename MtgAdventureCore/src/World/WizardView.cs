using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.World;

/// <summary>One rival wizard, and whether he has been defeated.</summary>
public sealed record WizardView(ManaColor Color, string Name, bool IsDefeated);
