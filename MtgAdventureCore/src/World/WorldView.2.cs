using System.Text.Json.Serialization;
using MtgAdventure.Core.Regions;

namespace MtgAdventure.Core.World;

/// <summary>
/// One resolved step beside its <see cref="RegionBiome"/>: every encounter that introduces new claims
/// term (the roll rule's side and the servers' 17-term, 0x6000+n on this client's fold at n=1,
/// FoldMintTerms) hangs off one, so a present view pins the envelope terms at send rather than at the
/// fold's reconstruction: the contract is self-contained, and a test that drops the link is loud, not
/// silently agreeing with itself.
/// </summary>
public abstract record WorldView
{
    /// <summary>
    /// One step's type and terrain together (a few words), the resolved envelope's face on the wire:
    /// today the <b>third</b> land seed (the biome weighting's whole-land prefix, past imported's
    /// cascade), which rounds the continent-size slider embedded in the
    /// imported PNGs. Optional at decode (null reads as the servers' rolled value); always present on
    /// this client's own views (resolved at mint and at restore), so the fold and the flood see the
    /// same land by construction (ADR-0014).
    /// </summary>
    [JsonPropertyName("envelope")]
    public RegionBiome? Envelope { get; init; }
}
