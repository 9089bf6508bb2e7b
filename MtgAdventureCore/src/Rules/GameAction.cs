using System.Text.Json.Serialization;

namespace MtgAdventure.Core.Rules;

/// <summary>One thing a seat may do or answer: play, cast, activate, attack, block, choose, pass.</summary>
public sealed record GameAction
{
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public required GameActionKind Kind { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public required int Seat { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int ObjectId { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int OtherObjectId { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int AbilityIndex { get; init; }
    public int Amount { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int Position { get; init; }
    public Target? Target { get; init; }
    public string? Text { get; init; }
    /// <summary>The mode chosen for a modal spell or ability, when it has modes.</summary>
    public int? Mode { get; init; }
}

/// <summary>Which replacement effect: its source and the ability of the source that makes it.</summary>
public sealed record ReplacementKey(int SourceObjectId, int AbilityIndex);
