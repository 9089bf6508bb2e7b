/*
 * Checks the effect model from lookup to rules text. EffectRegistry.Find maps an exact verb to its
 * effect object. Duels.Script parses a one-line script into an effect definition with typed
 * parameters, and Describe turns that definition back into rules text. The last test runs
 * DuelEngine's static constructor directly, so an exception thrown while that type initializes
 * fails here and not in some later test.
 */
using System.Runtime.CompilerServices;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;
using MtgAdventure.Core.Rules.Views;

namespace MtgAdventure.Tests.Rules;

public class EffectModelTests
{
    [Fact]
    public void FindsEffectsByTheirExactVerb()
    {
        Assert.IsType<MillEffect>(EffectRegistry.Find("mill"));
        Assert.IsType<PlayerRuleEffect>(EffectRegistry.Find("cant_cycle"));
        Assert.IsType<PutOnTopEffect>(EffectRegistry.Find("put_on_top_of_owners_library"));
        Assert.Equal(EffectKind.RevealRandomForLife, EffectRegistry.Find("reveal_random_for_life")!.Kind);
        // Lookup is case-sensitive: the capitalized spelling of a known verb finds nothing, and
        // Find returns null without throwing.
        Assert.Null(EffectRegistry.Find("Mill"));
    }

    [Fact]
    public void ReadsScriptParametersAndRejectsBadScripts()
    {
        // Parameters are key=value words after the verb. The result is the generic definition
        // typed by the effect's own Parameters record, so the amount 3 and the shared_color repeat
        // flag read back as typed values.
        var mill = Assert.IsType<EffectDefinition<MillEffect.Parameters>>(Duels.Script("mill who=each_opponent amount=3 repeat=shared_color"));
        Assert.Equal(3, mill.Parameters.Mill.Amount.Constant);
        Assert.True(mill.Parameters.RepeatsWhileSharingColor);

        // Each script here throws FormatException when it is parsed. The causes are a key with a
        // value it does not accept, a required part left out, or an unknown verb.
        Assert.Throws<FormatException>(() => Duels.Script("mill repeat=sometimes"));
        Assert.Throws<FormatException>(() => Duels.Script("combat_limit at=them"));
        Assert.Throws<FormatException>(() => Duels.Script("set_power_toughness what=self"));
        Assert.Throws<FormatException>(() => Duels.Script("grant_rule rule=flies"));
        Assert.Throws<FormatException>(() => Duels.Script("add_mana_of_land whose=everyone"));
        Assert.Throws<FormatException>(() => Duels.Script("no_such_verb amount=1"));
    }

    [Fact]
    public void DescribesEffectsAsRulesText()
    {
        // Numbers are written out as words, so amount=3 becomes "three". Scripts without a who
        // parameter still describe a subject: discard_hand falls back to each player and
        // remove_poison to target player.
        Assert.Equal("each opponent mills three cards", Duels.Script("mill who=each_opponent amount=3").Describe(EffectText.Plain));
        Assert.Equal("each player discards their hand", Duels.Script("discard_hand").Describe(EffectText.Plain));
        Assert.Equal("target player loses all poison counters", Duels.Script("remove_poison").Describe(EffectText.Plain));
        Assert.Equal("creatures you control get +2/-1",
            Duels.Script("modify_power_toughness what=creature+you_control:true power=2 toughness=-1").Describe(EffectText.Plain));
        Assert.Equal("you may spend W mana as R mana", Duels.Script("mana_substitute").Describe(EffectText.Plain));
        Assert.Equal("you can't cycle", Duels.Script("cant_cycle").Describe(EffectText.Plain));
    }

    [Fact]
    public void EveryScriptOfTheEngineParsesSoItsTypeLoads()
    {
        // RunClassConstructor forces the static constructor to run now, so an exception there
        // surfaces as a TypeInitializationException in this test.
        RuntimeHelpers.RunClassConstructor(typeof(DuelEngine).TypeHandle);
        Assert.NotNull(Duels.TwoPlayers());
    }
}
