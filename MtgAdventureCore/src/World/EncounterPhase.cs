namespace MtgAdventure.Core.World;

/// <summary>An encounter's life-cycle.</summary>
public enum EncounterPhase
{
    /// <summary>Offered, waiting for an answer.</summary>
    Invited,
    /// <summary>Waiting to be fought.</summary>
    Waiting,
    /// <summary>Fought and resolved.</summary>
    Closed,
}
