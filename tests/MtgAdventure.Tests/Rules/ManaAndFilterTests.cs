/*
 * Covers mana and filter words. ManaCost.Parse reads braced symbols into a cost with a mana value
 * and colors, and CanPay and Pay spend a seat's mana pool. CardFilter, Reference and
 * ValueExpression parse filter words and judge them against a FilterContext or a ValueContext
 * built from a live duel.
 */
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Filters;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Tests.Rules;

public class ManaAndFilterTests
{
    [Fact]
    public void ManaCostsParseWithTheirValueAndColors()
    {
        var cost = ManaCost.Parse("{X}{2}{W}{W/U}{2/B}");

        // Mana value counts X as 0, {W/U} as 1 and {2/B} as 2: 0 + 2 + 1 + 1 + 2 = 6.
        Assert.Equal(6, cost.ManaValue);
        // Colors include every colored half of a hybrid symbol, so {W/U} adds blue and {2/B} adds
        // black beside white.
        Assert.Equal(ManaColors.White | ManaColors.Blue | ManaColors.Black, cost.Colors);
        Assert.Equal("{2}{W}{W/U}{2/B}", cost.WithoutX().ToString());
        // Blank input gives an empty cost instead of an error. An unknown symbol and symbols
        // written without braces both throw.
        Assert.True(ManaCost.Parse(" ").IsEmpty);
        Assert.Throws<FormatException>(() => ManaCost.Parse("{Q}"));
        Assert.Throws<FormatException>(() => ManaCost.Parse("2W"));
        Assert.Equal(ManaColors.Blue | ManaColors.Red, ManaColorExtensions.ParseLetters("UR"));
        // X is not a color letter, so TryParseLetter reports false.
        Assert.False(ManaColorExtensions.TryParseLetter('X', out _));
    }

    [Fact]
    public void PayingTakesColoredManaBeforeGeneric()
    {
        var duel = Duels.TwoPlayers();
        duel.AddMana(0, ManaColor.Green, 1, null, default, false);
        duel.AddMana(0, ManaColor.Red, 2, null, default, false);

        // The pool holds one green and two red. {G}{G} needs two green and fails, while {2}{G}
        // uses the green and both red.
        Assert.False(duel.CanPay(0, ManaCost.Parse("{G}{G}")));
        Assert.True(duel.CanPay(0, ManaCost.Parse("{2}{G}")));
        // Paying {1}{G} spends the green on the colored symbol and one red on the generic part,
        // which leaves a single red in the pool.
        duel.Pay(0, ManaCost.Parse("{1}{G}"), 0, 0, ManaUse.Any);

        Assert.Equal(ManaColor.Red, Assert.Single(duel.State.Player(0).ManaPool).Color);
        // Asked to pay {X} with 2 as the third argument while only one red remains, Pay throws.
        Assert.Throws<InvalidOperationException>(() => duel.Pay(0, ManaCost.Parse("{X}"), 2, 0, ManaUse.Any));

        var altar = duel.Put(Duels.Card("Altar"), 0, Zone.Battlefield);
        altar.NotedMana = [ManaColor.Black];
        duel.Resolve(Duels.Script("add_noted_mana only_for=cast_object"), altar.Id, 0);
        // The black mana added with only_for=cast_object is restricted to a cast object, and a
        // plain CanPay check does not count it toward {B}.
        Assert.False(duel.CanPay(0, ManaCost.Parse("{B}")));
    }

    [Fact]
    public void FiltersMatchByZoneControllerAndCharacteristics()
    {
        var duel = Duels.TwoPlayers();
        var whiteKnight = duel.Put(Duels.Card("Knight", colors: ManaColors.White), 1, Zone.Hand);
        var swamp = duel.Put(Duels.Card("Swamp", CardTypes.Land, power: null, toughness: null, subtypes: "swamp"), 0, Zone.Battlefield);
        var dead = duel.Put(Duels.Card("Dead"), 0, Zone.Graveyard);
        // Filters are judged from seat 0 with the swamp as source, so you_control means controlled
        // by seat 0.
        var context = new FilterContext(duel, 0, swamp.Id);

        var opponentsWhiteCards = CardFilter.Parse("card you_control:false color:white");
        var graveyardCreatures = CardFilter.Parse("creature_card+in_graveyard");

        Assert.True(opponentsWhiteCards.Matches(context, whiteKnight));
        // The dead creature belongs to seat 0, so you_control:false rules it out.
        Assert.False(opponentsWhiteCards.Matches(context, dead));
        Assert.True(graveyardCreatures.Matches(context, dead));
        Assert.False(graveyardCreatures.Matches(context, whiteKnight));
        // A bare subtype word matches a card with that subtype, and nonland rejects any land.
        Assert.True(CardFilter.Parse("swamp").Matches(context, swamp));
        Assert.False(CardFilter.Parse("nonland").Matches(context, swamp));
        Assert.Equal("creature cards in players' graveyard", graveyardCreatures.DescribePlural());
        // you_control accepts only true or false; any other value throws.
        Assert.Throws<FormatException>(() => CardFilter.Parse("you_control:maybe"));
        Assert.Equal(ReferenceKind.EachOpponent, Reference.Parse("each_opponent").Kind);
        Assert.Equal(CardTypes.Creature, Reference.Parse("creature").Filter!.RequiredTypes);
    }

    [Fact]
    public void ValuesCountAndReadStatsThroughFilterWords()
    {
        var duel = Duels.TwoPlayers();
        var swamp = duel.Put(Duels.Card("Swamp", CardTypes.Land, power: null, toughness: null), 0, Zone.Battlefield);
        duel.Put(Duels.Card("Island", CardTypes.Land, power: null, toughness: null), 1, Zone.Battlefield);
        swamp.Counters["time"] = 3;
        var context = new ValueContext(duel, new StackItem { SourceObjectId = swamp.Id, Controller = 0, SourceDefinition = swamp.Definition });

        // Only the swamp is a land that seat 0 controls, because the island is seat 1's. The count
        // is therefore 1.
        Assert.Equal(1, ValueExpression.Parse("count:land+you_control:true").Evaluate(context));
        // counters:time:self reads the source's time counters, which is 3. Without its object part
        // the expression is rejected.
        Assert.Equal(3, ValueExpression.Parse("counters:time:self").Evaluate(context));
        Assert.Throws<FormatException>(() => ValueExpression.Parse("counters:time"));
    }
}
