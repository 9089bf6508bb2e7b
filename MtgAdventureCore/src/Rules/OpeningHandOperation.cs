/*
 * Operation holding a read-only integer list named Done; equality compares the list reference.
 */
using System.Collections.Generic;

namespace MtgAdventure.Core.Rules;

public sealed record OpeningHandOperation (IReadOnlyList<int> Done) : Operation;
