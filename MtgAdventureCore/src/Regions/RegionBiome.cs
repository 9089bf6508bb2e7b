using MtgAdventure.Core.World;

namespace MtgAdventure.Core.Regions;

/// <summary>A region's terrain together with its biome.</summary>
public sealed record RegionBiome(Terrain Terrain, Biome Biome);
