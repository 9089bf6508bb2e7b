/*
 * Operation naming an object id, a destination Zone and MoveOptions, compared by value.
 */
namespace MtgAdventure.Core.Rules;

public sealed record ZoneChangeOperation(int ObjectId, Zone To, MoveOptions Options) : Operation;
