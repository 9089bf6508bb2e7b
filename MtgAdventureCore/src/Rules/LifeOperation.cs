namespace MtgAdventure.Core.Rules;

/// <summary>
/// Зміна життя гравця на місці <see cref="Seat"/> на величину <see cref="Delta"/>.
/// </summary>
public sealed record LifeOperation(int Seat, int Delta, bool RecordEvent) : Operation;
