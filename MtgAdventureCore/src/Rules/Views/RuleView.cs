/*
 * Immutable rule description whose colors, origin id and amount default to None, null and zero.
 */
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

public sealed record RuleView(RuleKind Kind, string Text, ManaColors Colors = ManaColors.None, int? OriginId = null, int Amount = 0);
