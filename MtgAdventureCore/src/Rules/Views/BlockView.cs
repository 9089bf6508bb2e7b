/*
 * Pairs two integer ids, a blocker and an attacker, as an immutable value compared by content.
 */
namespace MtgAdventure.Core.Rules.Views;

public sealed record BlockView(int Blocker, int Attacker);
