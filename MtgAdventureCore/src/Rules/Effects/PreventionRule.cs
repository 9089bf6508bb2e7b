namespace MtgAdventure.Core.Rules.Effects;

/// <summary>
/// A prevention rule in force: the rule's parameters, the object that created it, its controller and
/// the option chosen for it (-1 when none was chosen).
/// </summary>
public sealed record PreventionRule(PreventDamageRuleEffect.Parameters Rule, int SourceObjectId, int Controller,
                                    int ChosenOption = -1);
