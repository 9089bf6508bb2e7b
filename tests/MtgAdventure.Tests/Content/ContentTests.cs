/*
 * Checks how card content and its metadata are read and judged: changelog text, card types, search
 * ranking, color identity, roles from ability scripts, keyword reminders, token art, set eras, the
 * campaign and the card library itself. Cards are built in memory by a helper that runs each
 * script through one shared ability parser, and set records are built as JSON strings. Several
 * cases feed deliberately broken input and require a ContentException, so the readers must reject
 * bad data rather than skip it.
 */
using MtgAdventure.Core.Campaign;
using MtgAdventure.Core.Content;
using MtgAdventure.Core.Rules.Abilities;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Tests.Content;

public class ContentTests
{
    /// <summary>
    /// Shared by every card built below; each script string goes through ParseSchool as a method
    /// group, so a script that fails to parse fails the test that builds the card.
    /// </summary>
    private static readonly AbilityParser Parser = new(new AbilityVocabulary());

    /// <summary>
    /// The Id is derived from the name, for example "Lightning Bolt" becomes "lightning_bolt";
    /// missing keywords and subtypes become empty arrays, and the cost string goes through
    /// ManaCost.Parse, so an empty cost must parse too.
    /// </summary>
    private static CardDefinition Card(string name, CardTypes types = CardTypes.Instant, string cost = "", string text = "",
        string[]? keywords = null, string[]? subtypes = null, params string[] scripts) => new()
    {
        Id = name.ToLowerInvariant().Replace(' ', '_'), Name = name, Types = types, ManaCost = ManaCost.Parse(cost),
        OracleText = text, Keywords = keywords ?? [], Subtypes = subtypes ?? [], Abilities = [.. scripts.Select(Parser.ParseSchool)],
    };

    /// <summary>
    /// A null block is written as the JSON literal null and any other block as a quoted string; for
    /// example, SetJson("b", "expansion", "1995-06-01", block: "b") names the set "Set b" and marks
    /// it choosable.
    /// </summary>
    private static string SetJson(string code, string kind, string released, bool choosable = true, string? block = null) =>
        $$"""{"code":"{{code}}","name":"Set {{code}}","kind":"{{kind}}","released":"{{released}}","block":{{(block is null ? "null" : $"\"{block}\"")}},"choosable":{{(choosable ? "true" : "false")}}}""";

    [Fact]
    public void ChangelogsParseGroupAndTellReleaseKinds()
    {
        // Four headings, newest first: an Unreleased block, a version whose parenthesised note is
        // "Dragons", a patch release and the x.0.0 release it patches.
        var entries = Changelog.Parse("## Unreleased\n### Added\n- soon\n## 1.1.0 (Dragons)\n### Fixed\n- a\n## 1.0.1\n### Changed\n- b\n## 1.0.0\n### Added\n- c\n");

        // The Unreleased heading has no version number, so its Version is null.
        Assert.Null(entries[0].Version);
        // Whatever sits in the parentheses after the version lands in Date, even when it is not a
        // date.
        Assert.Equal("Dragons", entries[1].Date);
        Assert.Equal(ChangelogSectionKind.Fixed, entries[1].Sections[0].Kind);
        // All the 1.x releases fall into one group, which must be the only group.
        var minors = Assert.Single(Changelog.Group(entries)).Minors;
        Assert.Equal([new Version(1, 1, 0)], minors[0].Releases.Select(release => release.Version));
        // The 1.0 minor opens with 1.0.0, while 1.0.1 is not counted among the 1.1 minor's
        // releases.
        Assert.Equal(new Version(1, 0, 0), minors[1].Opening.Version);
        // Only the third number rising, from 1.0.0 to 1.0.1, counts as a fixes release.
        Assert.Equal(ReleaseKind.Fixes, Changelog.KindOf(new Version(1, 0, 1), new Version(1, 0, 0)));
        // Lines under a repeated heading come back in document order.
        Assert.Equal(["a", "b"], Changelog.ParseNotes(null, "### Added\n- a\n### Added\n- b\n").Sections.SelectMany(section => section.Lines));
    }

    [Fact]
    public void CardTypesAndBasicLandColors()
    {
        // Surrounding spaces and lower case are accepted.
        Assert.Equal(CardTypes.Creature, CardTypesExtensions.Parse(" creature "));
        Assert.Throws<ContentException>(() => CardTypesExtensions.Parse("none"));
        // The test capitalises each word itself, so only the words and their order, artifact
        // before creature, are checked.
        Assert.Equal("Artifact Creature", string.Join(' ', (CardTypes.Artifact | CardTypes.Creature).Describe().Split(' ').Select(word => char.ToUpper(word[0]) + word[1..])));
        // A Land bit makes the whole combination a permanent even with Instant set.
        Assert.True((CardTypes.Land | CardTypes.Instant).IsPermanent());
        Assert.False(CardTypes.Sorcery.IsPermanent());
        Assert.Equal(ManaColor.Green, BasicLandTypes.ColorOf("Forest"));
        // "wastes" is not a basic land type here, so no color is returned.
        Assert.Null(BasicLandTypes.ColorOf("wastes"));
    }

    [Fact]
    public void SearchRanksNamesBeforeTypesAndText()
    {
        CardDefinition[] pool =
        [
            Card("Shock", text: "Shock deals 2 damage to any target."),
            Card("Lightning Bolt", text: "Lightning Bolt deals 3 damage to any target."),
            Card("Bolt Tower", CardTypes.Artifact),
            Card("Thunderbolt"),
            Card("Spark", text: "Deals 1 damage; a bolt of sorts."),
        ];

        // The query is trimmed. Shock, which has no "bolt" anywhere, is left out, and Spark,
        // matched only through its rules text, comes last.
        Assert.Equal(["Bolt Tower", "Lightning Bolt", "Thunderbolt", "Spark"], CardSearch.Ranked(pool, card => card, " bolt ").Select(card => card.Name));
        // Bolt Tower matches "artifact" only through its type, which gives rank 4.
        Assert.Equal(4, CardSearch.Rank(pool[2], "artifact"));
        // An empty query keeps every card in input order.
        Assert.Equal(pool, CardSearch.Ranked(pool, card => card, ""));
    }

    [Fact]
    public void ColorIdentityCountsCostTextAndLandTypes()
    {
        var card = Card("Mixed", CardTypes.Land, "{1}{R}", "{T}: Add {G}. (Reminder {B}.)", subtypes: ["plains"]);

        // Red comes from the cost, green from the rules text and white from the plains subtype,
        // but the {B} inside parentheses is reminder text and adds nothing.
        Assert.Equal(ManaColors.Red | ManaColors.Green | ManaColors.White, ColorIdentity.Of(card));
        // A card fits when its identity is a subset of the allowed colors, so an extra allowed
        // color does no harm.
        Assert.True(ColorIdentity.Fits(card, ManaColors.Red | ManaColors.Green | ManaColors.White | ManaColors.Blue));
        Assert.False(ColorIdentity.Fits(card, ManaColors.Red));
        // A card that only needs generic mana fits a colorless allowance.
        Assert.True(ColorIdentity.Fits(Card("Colorless", cost: "{3}"), ManaColors.None));
    }

    [Fact]
    public void RolesComeFromTheScriptedAbilities()
    {
        // Damage to any target counts as creature removal.
        Assert.Equal(CardRole.CreatureRemoval, CardRoles.Of(Card("Bolt", scripts: "spell: target any; deal_damage amount=3")));
        // Exiling a permanent counts as both kinds of removal, and remove_poison adds no role.
        Assert.Equal(CardRole.CreatureRemoval | CardRole.ArtifactEnchantmentRemoval,
            CardRoles.Of(Card("Unmake", scripts: "spell: target permanent; move_zone to=exile; remove_poison")));
        Assert.Equal(CardRole.Bounce, CardRoles.Of(Card("Unsummon", scripts: "spell: target creature; move_zone to=hand")));
        Assert.Equal(CardRole.Counterspell, CardRoles.Of(Card("Cancel", scripts: "spell: target spell; counter")));
        Assert.Equal(CardRole.CardDraw, CardRoles.Of(Card("Divination", scripts: "spell: draw amount=2")));
        Assert.Equal(CardRole.Ramp, CardRoles.Of(Card("Elf", CardTypes.Creature, scripts: "mana: cost tap; add_mana color=G")));
        // The same tap-for-green ability is Ramp on a creature but no role on a land.
        Assert.Equal(CardRole.None, CardRoles.Of(Card("Forest", CardTypes.Land, scripts: "mana: cost tap; add_mana color=G")));
        Assert.Equal(CardRole.Pump, CardRoles.Of(Card("Growth", scripts: "spell: target creature; modify_power_toughness power=3 toughness=3")));
        // An aura's static boost counts as a pump; the scripts go in as an array to the params
        // parameter.
        Assert.Equal(CardRole.Pump, CardRoles.Of(Card("Might", CardTypes.Enchantment, scripts: ["enchant: target creature", "static: modify_power_toughness power=2 toughness=2"])));
        // additional_land makes the card Ramp, and drawing a single card does not add CardDraw.
        Assert.Equal(CardRole.Ramp, CardRoles.Of(Card("Explore", scripts: "spell: draw amount=1; additional_land")));
        Assert.Equal(CardRole.CreatureRemoval, CardRoles.Of(Card("Wrath", scripts: "spell: destroy what=creature")));
        // Fetching a basic land card from the library onto the battlefield counts as Ramp.
        Assert.Equal(CardRole.Ramp, CardRoles.Of(Card("Cultivate", scripts: "spell: choose_objects what=basic+land_card+in_library; move_zone to=battlefield")));
    }

    [Fact]
    public void GlossaryFindsRemindersForKeywordFamilies()
    {
        // The glossary text uses a block comment and a trailing comma, so the reader must accept
        // both.
        var glossary = KeywordGlossary.Read("""{"Flying": "(flies)", "landwalk": "(walks)", /* comment */ "bushido": "(bushi)",}""");
        var knight = Card("Knight", CardTypes.Creature, keywords: ["flying"], scripts: "spell: add_keyword what=self keyword=swampwalk; regenerate");

        // swampwalk borrows the landwalk reminder but keeps its own capitalised name.
        Assert.Equal(new KeywordReminder("Swampwalk", "(walks)"), glossary.Find("swampwalk"));
        // An underscore-separated number in the keyword becomes part of the display name.
        Assert.Equal("Bushido 2", glossary.Find("bushido_2")!.Name);
        Assert.Null(glossary.Find("trample"));
        // Keywords of one family, and repeated keywords, give a single reminder.
        Assert.Equal(["Landwalk", "Flying"], glossary.For(["forestwalk", "islandwalk", "flying", "flying"]).Select(reminder => reminder.Name));
        // Printed keywords come first, then those granted by scripts, and ability words such as
        // regenerate count as well.
        Assert.Equal(["flying", "swampwalk", "regenerate"], KeywordGlossary.MentionedIn(knight));
        Assert.Throws<ContentException>(() => KeywordGlossary.Read("null"));
    }

    [Fact]
    public void TokenArtLooksUpByIdThenNameThenSubtype()
    {
        // Three lookup tables, keyed by token id, by name and by subtype.
        var art = TokenArt.Read("""
            {"by_token": {"goblin_1": {"id": "p1", "set": "t1", "collector_number": "1", "artist": "A", "image_url": "u1"}},
             "by_name": {"goblin": {"id": "p2", "set": "t2", "collector_number": "2", "artist": "B", "image_url": "u2"}},
             "by_subtype": {"ELF": {"id": "p3", "set": "t3", "collector_number": "3", "artist": "C", "image_url": "u3"}}}
            """);
        var goblin = new CardDefinition { Id = "goblin_2", Name = TokenNames.Default(["goblin"]), Subtypes = ["goblin"] };

        // A match on the token id wins even though the card's name matches nothing.
        Assert.Equal("p1", art.For(new CardDefinition { Id = "goblin_1", Name = "Other" })!.Id);
        // The printing is built with the card's own id, the token set kind and common rarity.
        Assert.Equal(new PrintingDefinition("p2", "goblin_2", "t2", SetKind.Token, "2", Rarity.Common, "B", "u2"), art.For(goblin));
        // The subtype key "ELF" matches the lower-case subtype "elf".
        Assert.Equal("p3", art.For(new CardDefinition { Id = "x", Name = "Elf Warrior", Subtypes = ["elf", "warrior"] })!.Id);
        Assert.Null(TokenArt.None.For(goblin));
        // A JSON array root is rejected.
        Assert.Throws<ContentException>(() => TokenArt.Read("[1]"));
    }

    [Fact]
    public void ErasGroupTheLibrarysChoosableSets()
    {
        // Set x is a token set and not choosable, so no era has to list it.
        var library = CardLibrary.Read([], [SetJson("a", "core", "1994-04-01"), SetJson("b", "expansion", "1995-06-01", block: "b"),
            SetJson("c", "expansion", "2003-01-01", block: "b"), SetJson("x", "token", "2000-01-01", choosable: false)]);

        var eras = EraDefinition.Read("""[{"sets": ["a"]}, {"sets": ["c", "b"]}]""", library);

        // The second era lists c before b yet is named "Set b block", so its name does not come
        // from the first set listed.
        Assert.Equal(["Set a", "Set b block"], eras.Select(era => era.Name));
        // Release years 1995 and 2003 become "1995–03", with the end year shortened to two digits.
        Assert.Equal("1995–03", eras[1].Years);
        // Eras must cover every choosable set; this one leaves out b and c.
        Assert.Throws<ContentException>(() => EraDefinition.Read("""[{"sets": ["a"]}]""", library));
        // A set may appear only once across the eras.
        Assert.Throws<ContentException>(() => EraDefinition.Read("""[{"sets": ["a", "b", "c", "a"]}]""", library));
        // An era with no sets is rejected.
        Assert.Throws<ContentException>(() => EraDefinition.Read("""[{"sets": ["a", "b", "c"]}, {"sets": []}]""", library));
    }

    [Fact]
    public void CampaignHasOneWizardPerColor()
    {
        // Every capital C is replaced, so "red" gives the id "red_wizard" and a one-deck list of a
        // red card and a green card.
        static string Wizard(string color) =>
            """{"color": "C", "wizard": {"id": "C_wizard", "name": "C", "decks": {"d1": {"bolt": "{R}", "bear": "{1}{G}"}}}}""".Replace("C", color);
        var json = """{"wizards": [W], "arzakon": {"id": "arzakon", "decks": {}}}"""
            .Replace("W", string.Join(",", new[] { "white", "blue", "black", "red", "green" }.Select(Wizard)));

        var campaign = CampaignDefinition.Read(json);

        Assert.Equal("black_wizard", campaign.WizardOf(ManaColor.Black).Wizard.Id);
        Assert.Equal(ManaColors.Red | ManaColors.Green, campaign.WizardOf(ManaColor.Red).Wizard.ColorsOf("d1"));
        // With only one deck, d1 is the deck chosen for 7.
        Assert.Equal("d1", campaign.WizardOf(ManaColor.Red).Wizard.DeckIdFor(7));
        // "colorless" is not a valid wizard color.
        Assert.Throws<ContentException>(() => CampaignDefinition.Read(json.Replace("\"blue\"", "\"colorless\"")));
        // Two white wizards and no blue one break the one-wizard-per-color rule.
        Assert.Throws<ContentException>(() => CampaignDefinition.Read(json.Replace("\"blue\"", "\"white\"")));
    }

    [Fact]
    public void LibraryReadsCardsWithTheirScriptsAndSets()
    {
        // The script lookup returns a script only for bolt, and the first record ends in a comment
        // and a trailing comma.
        var library = CardLibrary.Read(
            ["""{"id": "bolt", "name": "Bolt", "mana_cost": "{R}", "types": ["Instant"], "colors": ["R"], "requires_script": true, "oracle_text": "x", /* c */}""",
             """{"id": "elk", "name": "Elk", "types": ["creature"], "subtypes": ["Elk"], "power": "2", "toughness": "*"}"""],
            [SetJson("a", "core", "1994-04-01")],
            id => id == "bolt" ? "spell: target any; deal_damage amount=3" : null);

        Assert.True(library.TryGet("bolt", out var bolt));
        Assert.Equal((ManaColors.Red, 1, CardTypes.Instant), (bolt.Colors, bolt.ManaCost.ManaValue, bolt.Types));
        Assert.Equal(CardRole.CreatureRemoval, CardRoles.Of(bolt));
        // The power string "2" becomes a number, "*" becomes null, and subtypes are stored in
        // lower case.
        Assert.True(library.TryGet("elk", out var elk) && elk is { Power: 2, Toughness: null } && elk.Subtypes[0] == "elk");
        // Ids are matched case-sensitively.
        Assert.False(library.TryGet("Bolt", out _));
        Assert.Equal("Set a", Assert.Single(library.Sets).Name);
        // A card marked requires_script, read with no script source, is rejected.
        Assert.Throws<ContentException>(() => CardLibrary.Read(["""{"id": "bolt", "name": "Bolt", "requires_script": true}"""], []));
        // Two records with the same id are rejected.
        Assert.Throws<ContentException>(() => CardLibrary.Read(["""{"id": "a", "name": "A"}""", """{"id": "a", "name": "B"}"""], []));
    }
}
