namespace MtgAdventure.Core.World;

/// <summary>One leaderboard row.</summary>
public sealed record StandingView(string Name, string Sprite, int DuelsWon, int DuelsLost, int WizardsBeaten);
