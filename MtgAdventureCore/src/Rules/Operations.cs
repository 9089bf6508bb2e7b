using System.Collections.Generic;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules;

/// <summary>Untaps the permanent with object id <see cref="ObjectId"/>.</summary>
public sealed record UntapOperation(int ObjectId) : Operation;

/// <summary>Adds baked mana to a pool.</summary>
public sealed record ManaOperation(int Seat, ManaColor Color, int Amount, int? SourceId,
    ManaRestriction Restriction) : Operation;

public sealed record DrawOperation(PendingDraw Draw) : Operation;

/// <summary>What a copy effect is built on top of (<c>Cytoshape</c>, <c>Phantasmal Image</c>).</summary>
public sealed record CopySource(int ObjectId, EntryChoiceKind Kind, CopyExceptions? Exceptions = null);

/// <summary>
/// Each field stays at its default unless the operation sets it, so readers check for null before
/// using the object id or order.
/// </summary>
public sealed record OperationResult(int Amount = 0, int? ObjectId = null,
    IReadOnlyList<int>? Order = null)
{
    /// <summary>
    /// Shared result with zero amount, no object and no order, for operations that yield nothing;
    /// records compare by value, so any default-constructed result equals it.
    /// </summary>
    public static readonly OperationResult None = new();
}
