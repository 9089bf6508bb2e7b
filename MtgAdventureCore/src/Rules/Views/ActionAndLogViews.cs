/*
 * Immutable records that carry mana boosts, boosted casts, offered actions, blocked abilities and
 * log lines with their card links; System.Text.Json attributes control how they serialize.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

public sealed record ManaBoostView(
    GameAction Action,
    int Maximum,
    ManaColor? Color
);

public sealed record BoostedCastView(
    int CardId,
    GameAction Boost,
    ManaColor? Color
);

public sealed record ActionView(
    GameAction Action,
    string Label,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    int Repeats = 1,
    string Cost = "",
    string Effect = ""
);

public sealed record BlockedAbilityView(
    int ObjectId,
    int AbilityIndex,
    ActivationBlock Block,
    string Cost,
    string Effect
);

public sealed record LogLine(string Text, bool IsEffect = false)
{
    /// <summary>
    /// Starts as an empty array, so a LogLine built without setting Links exposes no links rather
    /// than null.
    /// </summary>
    public IReadOnlyList<LogLink> Links { get; init; } = Array.Empty<LogLink>();
}

public sealed record LogLink(
    int Start, int Length, string CardId, string PrintingId, int ObjectId, int Controller);
