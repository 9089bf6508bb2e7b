using MtgAdventure.Core.Rules;
using MtgAdventure.Core.Rules.Effects;

namespace MtgAdventure.Core;

/// <summary>Names the rules use in scripts.</summary>
public static class Config
{
    /// <summary>The rulebook's word for a zone key ("hand", "library"); an unknown key throws.</summary>
    public static string Rulebook(string key) => ScriptWords<Zone>.Word(ScriptWords<Zone>.Parse(key));
}
