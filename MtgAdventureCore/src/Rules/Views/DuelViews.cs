using System.Text.Json.Serialization;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Rules.Views;

/// <summary>A duel as one seat sees it. <see cref="Players"/> is indexed by seat.</summary>
public sealed class DuelView
{
    public int TurnNumber { get; init; }
    public Step Step { get; init; }
    public int ActiveSeat { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int ViewerSeat { get; init; }
    public IReadOnlyList<PlayerView> Players { get; init; } = [];
    public IReadOnlyList<CardView> Battlefield { get; init; } = [];
    /// <summary>The viewer's hand.</summary>
    public IReadOnlyList<CardView> Hand { get; init; } = [];
    public IReadOnlyList<StackItemView> Stack { get; init; } = [];
    /// <summary>The question the viewer has to answer, or null.</summary>
    public RequestView? Request { get; init; }
    public IReadOnlyList<BoostedCastView> BoostedCasts { get; init; } = [];
}

/// <summary>The facts about one ability of a card that a player and the AI decide on.</summary>
public sealed class AbilityView
{
    public AbilityKind Kind { get; init; }
    public EffectKind? Effect { get; init; }
    public int Amount { get; init; }
    public bool IsHarmful { get; init; }
    public bool HasTarget { get; init; }
    public int TargetCount { get; init; }
    public TargetKind? TargetKind { get; init; }
    public bool TargetsSpell { get; init; }
    public CardTypes TargetTypes { get; init; }
    public ManaColors TargetColors { get; init; }
    public string Text { get; init; } = string.Empty;
    public RuleKind? Rule { get; init; }
    public CardTypes FilterTypes { get; init; }
    public ManaColors FilterColors { get; init; }
    public bool FilterRequiresAttacking { get; init; }
    public bool TargetRequiresAttacking { get; init; }
    public bool FilterRequiresYouControl { get; init; }
    public bool ChangesAttackers { get; init; }
    public bool ChangesBlockers { get; init; }
    public int ToughnessAmount { get; init; }
    public bool TargetsGraveyard { get; init; }
    public Zone? Destination { get; init; }
    public EffectDuration? ControlDuration { get; init; }
    public IReadOnlyList<RuleKind> GrantedRules { get; init; } = [];
    public IReadOnlyList<string> GrantedKeywords { get; init; } = [];
    public IReadOnlyList<EffectKind> EffectKinds { get; init; } = [];
    public string LandType { get; init; } = string.Empty;
    public TriggerEvent? Trigger { get; init; }
    /// <summary>The mana value of the ability's mana cost.</summary>
    public int ManaCost { get; init; }
    public bool RequiresTap { get; init; }
    public ActivationLimits Limits { get; init; }
    public bool SacrificesInCost { get; init; }
    public CardTypes SacrificeTypes { get; init; }
    public bool ChangesColorWords { get; init; }
    public IReadOnlyList<string> RemovedKeywords { get; init; } = [];
    public bool DiscardsX { get; init; }
    public CardTypes? ExilesXOf { get; init; }
    public bool? BuybackCostsCards { get; init; }
    public bool KickerCostsCards { get; init; }
    public IReadOnlyList<bool> CostChoicesTakeCards { get; init; } = [];
    public bool SpliceCostsMore { get; init; }
    public IReadOnlyList<int> DamagePerTarget { get; init; } = [];
    public bool LosesTarget { get; init; }
    public bool RisksTarget { get; init; }
    public bool LosesSelf { get; init; }
    public int DamageToYou { get; init; }
    public bool AiAvoids { get; init; }
    /// <summary>Whether the ability's filter only takes creatures that died this turn.</summary>
    public bool FilterRequiresDiedThisTurn { get; init; }
    /// <summary>The zone the ability's filter picks from, when it names one.</summary>
    public Zone? FilterZone { get; init; }
    /// <summary>The counters the ability adds, when it adds a known number.</summary>
    public int? CounterAmount { get; init; }
    /// <summary>The damage the target deals back (a fight), when it does.</summary>
    public int? DamageBack { get; init; }
    public bool DiscardsInCost { get; init; }
    public bool CostHasX { get; init; }
}

/// <summary>A question put to a seat, with what it may choose from.</summary>
public sealed class RequestView
{
    public PendingRequestKind Kind { get; init; }
    public int Seat { get; init; }
    public string? Prompt { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int SourceObjectId { get; init; }
    public string? SourceName { get; init; }
    public string? AbilityCost { get; init; }
    public string? AbilityEffect { get; init; }
    public AbilityView? Ability { get; init; }
    public int Count { get; init; }
    public IReadOnlyList<string>? Options { get; init; }
    public IReadOnlyList<CreatureStats>? OptionStats { get; init; }
    public IReadOnlyList<Target?>? OptionTargets { get; init; }
    public IReadOnlyList<CardView>? OptionCards { get; init; }
    public IReadOnlyList<string>? OptionSymbols { get; init; }
    public bool ShowsOptionNames { get; init; }
    public bool IsColorSetChoice { get; init; }
    public int Minimum { get; init; }
    public int Maximum { get; init; }
    public string? Cost { get; init; }
    public IReadOnlyList<ManaBoostView>? ManaBoosts { get; init; }
    public ChoicePurpose Purpose { get; init; }
    public IReadOnlyList<int>? Candidates { get; init; }
    public IReadOnlyList<CardView>? HiddenCandidates { get; init; }
    /// <summary>The seat or object the question is about.</summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int SubjectId { get; init; }
    public CardView? SubjectCard { get; init; }
    public IReadOnlyList<int>? Selected { get; init; }
    public IReadOnlyList<int>? SelectedAttackers { get; init; }
    public IReadOnlyDictionary<int, int>? AttackedSeats { get; init; }
    public IReadOnlyDictionary<int, int>? Bands { get; init; }
    public IReadOnlyList<BlockView>? Blocks { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int DamageSourceId { get; init; }
    public CardNameRule? NameRule { get; init; }
    public IReadOnlyList<DamageAssignmentView>? DamageAssigned { get; init; }
}

/// <summary>A seat's tallies over the duel.</summary>
public sealed class DuelStatsView;

/// <summary>Damage assigned so far to one creature or player of a damage division.</summary>
public sealed record DamageAssignmentView(int TargetId, int Amount);
