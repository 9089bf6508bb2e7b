/*
 * Builds a fixed-size grid of floor and rock for one dungeon from a seed, and answers map queries
 * on it. Generate places non-overlapping rectangular rooms, carves them and joins them with
 * L-shaped corridors. A breadth-first walk from the entry then picks the farthest room for the
 * boss and hoard. Guards, chests, an optional die, a shrine, decorations and torches are drawn
 * next, in a fixed order, with one shared taken set so no two placements land on the same tile.
 * Every choice comes from one SeededRandom, so adding, removing or reordering any draw changes
 * everything generated after it for the same seed.
 */
using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Dungeons;

/// <summary>
/// The interior map of a dungeon: rooms joined by corridors, a boss room at the far end
/// with a hoard and an exit, guards, chests, decorations and torches. Generation is a
/// pure function of the seed.
/// </summary>
public sealed class DungeonLayout
{
    /// <summary>
    /// Width and Height size the row-major floor array that Index and Contains rely on, so the
    /// array holds 56 × 40 = 2240 cells.
    /// </summary>
    public const int Width = 56;
    public const int Height = 40;

    /// <summary>
    /// A room is a half-open rectangle: Left and Top are inclusive, while Left + RoomWidth and Top
    /// + RoomHeight are one past the last tile.
    /// </summary>
    public sealed record Room(int Left, int Top, int RoomWidth, int RoomHeight)
    {
        /// <summary>
        /// Uses integer division, so an even size rounds toward the right or bottom; a 4-wide room
        /// at Left 1 has its centre at X 3.
        /// </summary>
        public GridPosition Centre
            => new(Left + RoomWidth / 2, Top + RoomHeight / 2);

        public bool Contains(GridPosition position)
            => position.X >= Left && position.X < Left + RoomWidth
                && position.Y >= Top && position.Y < Top + RoomHeight;

        /// <summary>
        /// Excludes the room's outer ring of tiles; a 4 × 4 room at (1, 1) keeps only the 2 × 2
        /// block from (2, 2) to (3, 3).
        /// </summary>
        public bool IsInner(GridPosition position)
            => position.X > Left && position.X < Left + RoomWidth - 1
                && position.Y > Top && position.Y < Top + RoomHeight - 1;

        /// <summary>
        /// Two rooms clash only when, widened by gap, they intersect on both axes. With gap 2, a
        /// room at Left 0 and width 4 clashes with one at Left 5 but not at Left 6, which leaves
        /// two rock columns between them.
        /// </summary>
        public bool Overlaps(Room other, int gap)
            => Left - gap < other.Left + other.RoomWidth && other.Left - gap < Left + RoomWidth
                && Top - gap < other.Top + other.RoomHeight && other.Top - gap < Top + RoomHeight;

        /// <summary>
        /// Yields tiles row by row, top to bottom and left to right; FreeTile's random pick indexes
        /// into this order, so changing it changes seeded results.
        /// </summary>
        public IEnumerable<GridPosition> Tiles()
        {
            for (var y = Top; y < Top + RoomHeight; y++)
            {
                for (var x = Left; x < Left + RoomWidth; x++)
                {
                    yield return new GridPosition(x, y);
                }
            }
        }
    }

    /// <summary>
    /// Row-major floor flags read through Index; true means carved floor.
    /// </summary>
    private readonly bool[] _floor;
    /// <summary>
    /// Set form of the list handed to the constructor, for quick lookup in IsWalkable.
    /// </summary>
    private readonly HashSet<GridPosition> _props;

    private DungeonLayout(bool[] floor, IReadOnlyList<Room> rooms, IReadOnlyList<GridPosition> props)
    {
        _floor = floor;
        var occupied = new HashSet<GridPosition>();
        foreach (var prop in props)
        {
            occupied.Add(prop);
        }
        _props = occupied;
        Rooms = rooms;
        Props = props;
    }

    public IReadOnlyList<Room> Rooms { get; }
    public GridPosition Entry { get; private init; }
    public GridPosition Boss { get; private init; }
    public GridPosition Hoard { get; private init; }
    public GridPosition HoardExit { get; private init; }
    public GridPosition? Die { get; private init; }
    public GridPosition? Shrine { get; private init; }
    public IReadOnlyList<GridPosition> Props { get; }
    public IReadOnlyList<GridPosition> Guards { get; private init; } = Array.Empty<GridPosition>();
    public IReadOnlyList<GridPosition> Chests { get; private init; } = Array.Empty<GridPosition>();
    public IReadOnlyList<GridPosition> Decor { get; private init; } = Array.Empty<GridPosition>();
    public IReadOnlyList<GridPosition> Torches { get; private init; } = Array.Empty<GridPosition>();

    /// <summary>
    /// Contains runs first, so out-of-grid positions return false instead of indexing past the
    /// array.
    /// </summary>
    public bool IsFloor(GridPosition position)
        => Contains(position) && _floor[position.Y * Width + position.X];

    /// <summary>Floor with no prop on it — what the player can walk on.</summary>
    public bool IsWalkable(GridPosition position)
        => IsFloor(position) && !_props.Contains(position);

    /// <summary>Rock bordering the dungeon's floor.</summary>
    public bool IsWall(GridPosition position)
    {
        // A wall is a rock cell inside the grid with floor in any of its eight neighbours,
        // diagonals included; the centre cell is itself rock, so checking it in the loop changes
        // nothing.
        if (!Contains(position) || IsFloor(position))
        {
            return false;
        }

        for (var dy = -1; dy <= 1; dy++)
        {
            for (var dx = -1; dx <= 1; dx++)
            {
                if (IsFloor(new GridPosition(position.X + dx, position.Y + dy)))
                {
                    return true;
                }
            }
        }

        return false;
    }

    public static bool Contains(GridPosition position)
        => position.X >= 0 && position.Y >= 0 && position.X < Width && position.Y < Height;

    /// <summary>
    /// Returns the first room in generation order that covers the position, or null for corridors
    /// and rock.
    /// </summary>
    public Room? RoomAt(GridPosition position)
        => Rooms.FirstOrDefault(room => room.Contains(position));

    /// <summary>Room counts are deliberately small — a dungeon is a handful of fights,
    /// not an exploration dungeon in the roguelike sense.</summary>
    private const int MinimumRooms = 6;
    private const int ExtraRooms = 4;
    /// <summary>
    /// PlaceRooms stops after this many tries even if fewer rooms than wanted have fit.
    /// </summary>
    private const int RoomAttempts = 600;
    private const int RoomGap = 2;
    private const int MinimumRoomWidth = 4;
    private const int ExtraRoomWidth = 5;
    private const int MinimumRoomHeight = 4;
    private const int ExtraRoomHeight = 4;

    public const int MinimumGuards = 3;
    public const int MaximumGuards = 5;
    public const int MinimumChests = 1;
    public const int MaximumChests = 3;
    private const int GuardDistanceFromEntry = 4;
    private const int DieChancePercent = 50;
    private const int PropChancePercent = 60;
    private const int MinimumDecorPerRoom = 2;
    private const int ExtraDecorPerRoom = 4;
    private const int MaximumTorchesPerRoom = 2;

    /// <summary>
    /// Entry, boss, hoard and exit are reserved first. Guards come before chests so QuietSpot can
    /// see every guard, and decorations and props come last, so they only fill what remains.
    /// </summary>
    public static DungeonLayout Generate(ulong seed)
    {
        var random = new SeededRandom(seed);
        var rooms = PlaceRooms(random);
        var floor = new bool[Width * Height];

        foreach (var room in rooms)
        {
            Carve(floor, room);
        }

        // Joins each room to the closest of the rooms before it, so the dungeon is one
        // connected cave and nothing is walled off.
        for (var index = 1; index < rooms.Count; index++)
        {
            // MinBy looks only at earlier rooms, so each new room links into the set already
            // connected; the random flag chooses which leg of the L is drawn first.
            var nearest = rooms.Take(index).MinBy(other => other.Centre.DistanceTo(rooms[index].Centre))!;
            Corridor(floor, rooms[index].Centre, nearest.Centre, random.NextInt(2) == 0);
        }

        // Room 0 is the entrance room, because the entry is the exit tile of the first placed
        // room.
        var entry = ExitTile(rooms[0], floor, _ => true);
        // The result holds int.MaxValue for every cell the walk never reaches, all rock included.
        var distances = Distances(floor, entry);

        // The room furthest from the entry holds both the boss and the hoard.
        var bossRoom = rooms.Skip(1).MaxBy(room => distances[Index(room.Centre)])!;
        var boss = bossRoom.Centre;
        // Among boss-room tiles more than one step from the boss, the hoard goes on the one
        // deepest along the walk from the entry.
        var hoard = bossRoom.Tiles().Where(tile => tile.DistanceTo(boss) > 1).MaxBy(tile => distances[Index(tile)]);
        // Uses the same top-row rule as the entry but may not coincide with the hoard.
        var hoardExit = ExitTile(bossRoom, floor, tile => tile != hoard);

        // Every later placement checks this set, so no two features share a tile.
        var taken = new HashSet<GridPosition> { entry, boss, hoard, hoardExit };
        // When only the entrance and boss rooms exist, this list is empty and each placement below
        // falls back to the boss room.
        var contentRooms = rooms.Where(room => room != rooms[0] && room != bossRoom).ToList();
        random.Shuffle(contentRooms);

        // Guards: a few, kept away from the entry and the boss.
        var guards = new List<GridPosition>();
        // If NextInt(n) yields 0 to n − 1, this gives 3 to 5 guards.
        var guardCount = MinimumGuards + random.NextInt(MaximumGuards - MinimumGuards + 1);
        for (var index = 0; index < guardCount; index++)
        {
            // Cycles through the shuffled rooms; with three content rooms and four guards, the
            // guards go to rooms 0, 1, 2 and 0. A guard is skipped when its room has no fitting
            // free tile, so fewer than guardCount may be placed.
            var room = contentRooms.Count > 0 ? contentRooms[index % contentRooms.Count] : bossRoom;
            if (FreeTile(room, random, taken, tile => tile.DistanceTo(entry) >= GuardDistanceFromEntry
                    && tile.DistanceTo(boss) > 2) is { } guard)
            {
                guards.Add(guard);
                taken.Add(guard);
            }
        }

        // Reads the live guards list, so it only has its full meaning once the guard loop has
        // finished; the chests, die and shrine use it after that loop.
        bool QuietSpot(GridPosition tile)
            => tile.DistanceTo(boss) > 1 && guards.All(guard => guard.DistanceTo(tile) > 1);

        // Chests: never next to a guard — a chest inside a fight is no reward at all.
        var chests = new List<GridPosition>();
        var chestCount = MinimumChests + random.NextInt(MaximumChests - MinimumChests + 1);
        for (var index = 0; index < chestCount; index++)
        {
            // Offsetting by guardCount starts the chests in the room after the last guard's; in
            // the example above the first chest goes to room (0 + 4) % 3 = 1.
            if (FreeTile(contentRooms.Count > 0 ? contentRooms[(index + guardCount) % contentRooms.Count] : bossRoom,
                    random, taken, QuietSpot) is { } chest)
            {
                chests.Add(chest);
                taken.Add(chest);
            }
        }

        GridPosition? die = null;
        // The roll is drawn whether or not a tile later fits, so the random sequence does not
        // depend on the outcome.
        if (random.NextInt(100) < DieChancePercent)
        {
            die = FreeTile(contentRooms.Count > 0 ? contentRooms[random.NextInt(contentRooms.Count)] : bossRoom,
                random, taken, QuietSpot);
            if (die is { } placedDie)
            {
                taken.Add(placedDie);
            }
        }

        // A shrine somewhere in the caves, away from the guards and the boss.
        var shrine = FreeTile(contentRooms.Count > 0 ? contentRooms[random.NextInt(contentRooms.Count)] : bossRoom,
            random, taken, QuietSpot);
        if (shrine is { } placedShrine)
        {
            taken.Add(placedShrine);
        }

        var decor = new List<GridPosition>();
        // The chance roll inside Where runs lazily, room by room, interleaved with that room's
        // FreeTile draw; materialising the filter first would reorder the draws and change the
        // result for a seed.
        foreach (var room in rooms.Skip(1).Where(_ => random.NextInt(100) < PropChancePercent))
        {
            // Only inner tiles qualify, so these items never sit on a room's edge row or column.
            if (FreeTile(room, random, taken, room.IsInner) is { } decoration)
            {
                decor.Add(decoration);
                taken.Add(decoration);
            }
        }

        var props = new List<GridPosition>();
        foreach (var room in rooms)
        {
            // Each room, the entrance included, asks for a base of two items plus a random extra;
            // tiles already taken can leave fewer placed.
            var wanted = MinimumDecorPerRoom + random.NextInt(ExtraDecorPerRoom);
            for (var added = 0; added < wanted; added++)
            {
                if (FreeTile(room, random, taken, _ => true) is { } prop)
                {
                    props.Add(prop);
                    taken.Add(prop);
                }
            }
        }

        var torches = new List<GridPosition>();
        foreach (var room in rooms)
        {
            // Torch spots are the cells directly above the room's top row that are still rock,
            // skipping any that a corridor has turned into floor.
            var spots = Enumerable.Range(room.Left, room.RoomWidth)
                .Select(x => new GridPosition(x, room.Top - 1))
                .Where(tile => Contains(tile) && !floor[Index(tile)])
                .ToList();
            random.Shuffle(spots);
            // The check covers torches from every room so far, including those added in this loop,
            // so no two torches sit within two steps of each other; Take's count is drawn once,
            // before enumeration.
            foreach (var spot in spots
                         .Where(spot => torches.All(torch => torch.DistanceTo(spot) > 2))
                         .Take(random.NextInt(MaximumTorchesPerRoom + 1)))
            {
                torches.Add(spot);
            }
        }

        // IsWalkable treats the positions in the list passed here as blocked, while the init
        // properties below set the public lists.
        return new DungeonLayout(floor, rooms, decor)
        {
            Entry = entry,
            Boss = boss,
            Hoard = hoard,
            HoardExit = hoardExit,
            Guards = guards,
            Chests = chests,
            Die = die,
            Shrine = shrine,
            Decor = props,
            Torches = torches,
        };
    }

    private static List<Room> PlaceRooms(SeededRandom random)
    {
        // The wanted count is 6 plus a draw below ExtraRooms.
        var wanted = MinimumRooms + random.NextInt(ExtraRooms);
        var rooms = new List<Room>();
        for (var attempt = 0; attempt < RoomAttempts && rooms.Count < wanted; attempt++)
        {
            var roomWidth = MinimumRoomWidth + random.NextInt(ExtraRoomWidth);
            var roomHeight = MinimumRoomHeight + random.NextInt(ExtraRoomHeight);
            // Keeps at least one rock column on the left and two on the right; for the widest room
            // of 8, left falls in 1 to 46, so its last column is at most 53. The margin keeps Top
            // − 1 inside the grid for ExitTile and the torch row.
            var left = 1 + random.NextInt(Width - roomWidth - 2);
            var top = 1 + random.NextInt(Height - roomHeight - 2);
            var room = new Room(left, top, roomWidth, roomHeight);
            if (rooms.All(other => !other.Overlaps(room, RoomGap)))
            {
                rooms.Add(room);
            }
        }

        // When fewer than two rooms fit, two fixed 5 × 5 rooms at opposite corners replace them,
        // so the boss room can differ from the entrance.
        return rooms.Count >= 2 ? rooms : new List<Room> { new(2, 2, 5, 5), new(Width - 8, Height - 8, 5, 5) };
    }

    /// <summary>The top-row tile nearest the room's middle column with rock to its north;
    /// the room's centre when none fits.</summary>
    private static GridPosition ExitTile(Room room, bool[] floor, Func<GridPosition, bool> fits)
    {
        var centre = room.Centre;
        // The cast to a nullable lets FirstOrDefault return null on no match, so ?? can fall back
        // to the centre; on a plain GridPosition it would return a default position instead.
        return Enumerable.Range(room.Left, room.RoomWidth)
                   .Select(x => new GridPosition(x, room.Top))
                   .Where(tile => !floor[Index(tile.Step(Direction.North))] && fits(tile))
                   .OrderBy(tile => Math.Abs(tile.X - centre.X))
                   .Cast<GridPosition?>()
                   .FirstOrDefault()
               ?? centre;
    }

    /// <summary>
    /// Gathers every free, fitting tile and picks one at random; it returns null and makes no draw
    /// when the room has none.
    /// </summary>
    private static GridPosition? FreeTile(Room room, SeededRandom random, HashSet<GridPosition> taken,
        Func<GridPosition, bool> fits)
    {
        var candidates = room.Tiles()
            .Where(tile => !taken.Contains(tile) && fits(tile))
            .ToList();
        return candidates.Count == 0 ? null : candidates[random.NextInt(candidates.Count)];
    }

    private static void Carve(bool[] floor, Room room)
    {
        foreach (var tile in room.Tiles())
        {
            floor[Index(tile)] = true;
        }
    }

    /// <summary>An L of floor from one point to another.</summary>
    private static void Corridor(bool[] floor, GridPosition from, GridPosition to, bool horizontalFirst)
    {
        // The bend shares from's Y when going horizontally first and from's X otherwise, so each
        // Line moves along one axis only.
        var bend = horizontalFirst ? new GridPosition(to.X, from.Y) : new GridPosition(from.X, to.Y);
        Line(floor, from, bend);
        Line(floor, bend, to);
    }

    private static void Line(bool[] floor, GridPosition from, GridPosition to)
    {
        // Math.Sign gives a step of −1, 0 or 1; because Corridor passes only axis-aligned pairs,
        // the loop reaches to. Both endpoints are carved, and when from equals to a single tile is
        // carved.
        var dx = Math.Sign(to.X - from.X);
        var dy = Math.Sign(to.Y - from.Y);
        var tile = from;
        while (true)
        {
            floor[Index(tile)] = true;
            if (tile == to)
            {
                break;
            }

            tile = new GridPosition(tile.X + dx, tile.Y + dy);
        }
    }

    /// <summary>Walk distances from the entry, for placing the boss at the far end.</summary>
    private static int[] Distances(bool[] floor, GridPosition entry)
    {
        // Breadth-first search over four neighbours: each floor cell takes its step count the
        // first time it is reached, which is its shortest walk, because the queue handles cells in
        // order of distance.
        var distances = Enumerable.Repeat(int.MaxValue, floor.Length).ToArray();
        var queue = new Queue<GridPosition>();
        distances[Index(entry)] = 0;
        queue.Enqueue(entry);
        while (queue.TryDequeue(out var tile))
        {
            foreach (var direction in Directions)
            {
                var next = tile.Step(direction);
                if (!Contains(next) || !floor[Index(next)] || distances[Index(next)] != int.MaxValue)
                {
                    continue;
                }

                distances[Index(next)] = distances[Index(tile)] + 1;
                queue.Enqueue(next);
            }
        }

        return distances;
    }

    private static readonly Direction[] Directions =
        { Direction.North, Direction.East, Direction.South, Direction.West };

    /// <summary>
    /// Row-major: (3, 2) maps to 2 × 56 + 3 = 115. No bounds check happens here.
    /// </summary>
    private static int Index(GridPosition position)
        => position.Y * Width + position.X;
}
