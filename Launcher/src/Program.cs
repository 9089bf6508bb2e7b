using System.Diagnostics;
using MtgAdventure.Launcher;

/// <summary>
/// Launcher shim: applies a staged update via Velopack and restarts into the new version if one is
/// pending; otherwise (or on any update failure) starts the current version of the game.
/// </summary>
internal class Program
{
    static void Main(string[] args)
    {
        // Velopack's own CLI-hook handling runs first, before any attempt to start the game.
        Velopack.VelopackApp.Build().Run();

        var installDir = AppContext.BaseDirectory;
        var gameExe = Path.Combine(installDir, "TheWandering.exe");

        // No [update] section/key in game.cfg -> no update source -> start the game directly.
        var updateSource = UpdateSettings.ReadSource(Path.Combine(installDir, "game.cfg"));

        if (updateSource is not null)
        {
            // Other exception types are not caught and end the launcher before the game starts.
            try
            {
                var mgr = new Velopack.UpdateManager(updateSource);
                // Only an update already downloaded is applied here; nothing is checked or
                // downloaded.
                if (mgr.UpdatePendingRestart is { } staged)
                {
                    // Applies the staged update and relaunches the updated app.
                    mgr.ApplyUpdatesAndRestart(staged, args);
                    // Returning here keeps the old game from starting alongside the restarted
                    // updated one.
                    return;
                }
            }
            catch (Exception e) when (
                e is IOException or InvalidOperationException or UnauthorizedAccessException or ArgumentException)
            {
                // Failed update: just run the current, unmodified version.
            }
        }

        // No update source configured, nothing staged, or applying the update failed above.
        var psi = new ProcessStartInfo(gameExe) { WorkingDirectory = installDir };
        // ArgumentList quotes each argument separately, so arguments with spaces arrive intact.
        foreach (var arg in args)
            psi.ArgumentList.Add(arg);
        // The launcher does not wait for the game and exits right after starting it.
        Process.Start(psi);
    }
}
