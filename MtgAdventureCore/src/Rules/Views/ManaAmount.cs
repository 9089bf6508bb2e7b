/*
 * Immutable value pairing one mana color with an integer count, compared by value.
 */
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

public sealed record ManaAmount(ManaColor Color, int Count);
