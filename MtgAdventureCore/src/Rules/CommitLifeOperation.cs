/*
 * Immutable Operation pairing a GameEvent change with a RecordEvent flag; equality compares both.
 */
namespace MtgAdventure.Core.Rules;

public sealed record CommitLifeOperation(GameEvent Change, bool RecordEvent) : Operation;
