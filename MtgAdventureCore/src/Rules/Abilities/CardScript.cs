/*
 * Groups a card's ability definitions, token card definitions and two boolean flags into one
 * positional record.
 */
using System.Collections.Generic;
using MtgAdventure.Core.Content;

namespace MtgAdventure.Core.Rules.Abilities;

/// <summary>
/// AnyNumberInDeck may be omitted by callers, in which case it is false.
/// </summary>
public sealed record CardScript(
	IReadOnlyList<AbilityDefinition> Abilities,
	IReadOnlyList<CardDefinition> Tokens,
	bool AiCantPlay,
	bool AnyNumberInDeck = false);
