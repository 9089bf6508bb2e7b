/*
 * Holds the relay's size, count, rate and time limits as an immutable record whose init-only
 * properties have defaults, so callers can override single values with an initializer or a with
 * expression.
 */
using System;

namespace MtgAdventure.Networking.Relay;

public sealed record RelayLimits
{
    public int MaxRooms { get; init; } = 64;
    public int MaxClientsPerRoom { get; init; } = 15;
    /// <summary>
    /// Defaults to 1,048,580 bytes, four more than one mebibyte.
    /// </summary>
    public int MaxFrameBytes { get; init; } = 1024 * 1024 + 4;
    public int MaxControlFrameBytes { get; init; } = 16 * 1024;
    public double BytesPerSecond { get; init; } = 64 * 1024;
    public double BurstBytes { get; init; } = 512 * 1024;
    /// <summary>
    /// Host rate and burst defaults are 32 times the general ones: 2 MiB against 64 KiB, and 16 MiB
    /// against 512 KiB.
    /// </summary>
    public double HostBytesPerSecond { get; init; } = 2 * 1024 * 1024;
    public double HostBurstBytes { get; init; } = 16 * 1024 * 1024;
    public int MaxQueuedBytes { get; init; } = 2 * 1024 * 1024;
    public int MaxHostQueuedBytes { get; init; } = 8 * 1024 * 1024;
    public int MaxPendingQueuedBytes { get; init; } = 256 * 1024;
    public TimeSpan HandshakeTimeout { get; init; } = TimeSpan.FromSeconds(10);
    public int MaxQueriedRooms { get; init; } = 32;
    public int MaxConnectionsPerAddress { get; init; } = 16;
    public int MaxRoomsPerAddress { get; init; } = 4;
    public TimeSpan HostHold { get; init; } = TimeSpan.FromMinutes(30);
    public TimeSpan EmptyRoomHold { get; init; } = TimeSpan.FromMinutes(2);
}
