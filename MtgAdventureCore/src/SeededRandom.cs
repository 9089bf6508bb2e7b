namespace MtgAdventure.Core;

/// <summary>
/// A random source that gives the same numbers for the same seed on every machine (SplitMix64), so
/// duels, dungeon layouts and sites replay from their seeds.
/// </summary>
public sealed class SeededRandom(ulong seed)
{
    private ulong _state = seed;

    public ulong NextUInt64()
    {
        var value = _state += 0x9E3779B97F4A7C15UL;
        value = (value ^ (value >> 30)) * 0xBF58476D1CE4E5B9UL;
        value = (value ^ (value >> 27)) * 0x94D049BB133111EBUL;
        return value ^ (value >> 31);
    }

    /// <summary>A number from 0 up to but not including <paramref name="max"/>, which must be positive.</summary>
    public int NextInt(int max)
    {
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(max);
        return (int)(NextUInt64() % (ulong)max);
    }

    /// <summary>Puts the items in a random order (Fisher–Yates).</summary>
    public void Shuffle<T>(IList<T> items)
    {
        for (var index = items.Count - 1; index > 0; index--)
        {
            var other = NextInt(index + 1);
            (items[index], items[other]) = (items[other], items[index]);
        }
    }
}
