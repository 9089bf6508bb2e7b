using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using MtgAdventure.Core.Rules.Mana;

namespace MtgAdventure.Core.Content;

/// Token printing artwork data. Token collections aren't bundled with any concrete
/// decks, so per-set training cards (and custom decks) need a fallback: this index
/// maps tokens (exact id, then standard name, then subtype) onto set printings so
/// the art browser can show real card art for them. Authored as content/tokens/token_art.json.
public sealed class TokenArt
{
    public const string TokensDirectory = "tokens";
    public const string FileName = "token_art.json";

    public static readonly TokenArt None = new(new TokenArtData());

    private readonly IReadOnlyDictionary<string, TokenPrintingData> _byToken;
    private readonly IReadOnlyDictionary<string, TokenPrintingData> _byName;
    private readonly IReadOnlyDictionary<string, TokenPrintingData> _bySubtype;

    private TokenArt(TokenArtData data)
    {
        // Exact token ids match case-sensitively, while names and subtypes below ignore case.
        _byToken = new Dictionary<string, TokenPrintingData>(data.ByToken, StringComparer.Ordinal);
        _byName = new Dictionary<string, TokenPrintingData>(data.ByName, StringComparer.OrdinalIgnoreCase);
        _bySubtype = new Dictionary<string, TokenPrintingData>(data.BySubtype, StringComparer.OrdinalIgnoreCase);
    }

    public static TokenArt Read(string json)
    {
        try
        {
            // A JSON null literal yields a null result and is reported as empty content.
            return new TokenArt(JsonSerializer.Deserialize<TokenArtData>(json, ContentJsonContext.Default.TokenArtData)
                ?? throw new ContentException("empty token art"));
        }
        catch (JsonException ex)
        {
            throw new ContentException($"invalid token art json: {ex.Message}");
        }
    }

    /// The printing this token's art comes from, or null when nothing matches.
    public PrintingDefinition? For(CardDefinition token)
    {
        if (_byToken.TryGetValue(token.Id, out var byToken))
        {
            return Printing(token, byToken);
        }
        // Tried only when no exact id entry exists; a default name like "Goblin Token" is looked
        // up as "Goblin".
        if (_byName.TryGetValue(TokenNames.ArtName(token), out var byName))
        {
            return Printing(token, byName);
        }
        // Subtypes are tried in the token's own order and the first one with an entry wins, so
        // "Elf Warrior" prefers an Elf entry.
        var bySubtype = token.Subtypes.Select(subtype =>
            _bySubtype.GetValueOrDefault(subtype)).OfType<TokenPrintingData>().FirstOrDefault();
        return bySubtype is null ? null : Printing(token, bySubtype);
    }

    /// <summary>
    /// The printing keeps the token's id as its card id and is always filed as a common token-set
    /// printing.
    /// </summary>
    private static PrintingDefinition Printing(CardDefinition token, TokenPrintingData data) => new(
        data.Id, token.Id, data.Set, SetKind.Token, data.CollectorNumber, Rarity.Common, data.Artist, data.ImageUrl);
}

public static class TokenNames
{
    private const string Suffix = " Token";
    public static string Default(IEnumerable<string> subtypes) => string.Join(' ', subtypes) + Suffix;
    /// <summary>
    /// Only a name built exactly like the default, joined subtypes plus " Token", loses the suffix;
    /// any other name is returned unchanged.
    /// </summary>
    public static string ArtName(CardDefinition token) =>
        token.Name == Default(token.Subtypes) ? token.Name[..^Suffix.Length] : token.Name;
}
