namespace MtgAdventure.Core.Ai;

/// <summary>
/// Decides when a profile blunders. Each decision about an object in a turn is rolled from the seed,
/// the turn, the kind of mistake and the object alone, so the same seed makes the same mistakes on
/// every run, however often the strategy asks.
/// </summary>
internal sealed class MistakeRoller(AiProfile profile, ulong seed)
{
    private readonly Dictionary<AiMistake, int> _made = [];
    private readonly HashSet<(int Turn, AiMistake Mistake, int ObjectId)> _counted = [];
    private int _turn;

    public AiProfile Profile => profile;

    public IReadOnlyDictionary<AiMistake, int> Made => _made;

    public int LifeToKeep => profile.LifeToKeep;

    public void BeginTurn(int turn) => _turn = turn;

    /// <summary>Whether the AI makes this mistake with this object this turn; each one made counts once.</summary>
    public bool Slips(AiMistake mistake, int objectId)
    {
        var roll = new SeededRandom(seed ^ (ulong)(uint)_turn << 40 ^ (ulong)mistake << 32 ^ (uint)objectId).NextInt(100);
        if (roll >= profile.MistakePercent)
            return false;
        if (_counted.Add((_turn, mistake, objectId)))
            _made[mistake] = _made.GetValueOrDefault(mistake) + 1;
        return true;
    }
}
