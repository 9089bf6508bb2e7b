/*
 * Runs the built Launcher as a real process from a temporary install folder, together with the
 * TheWandering program, then reads the log that program writes. From that log they check the
 * working folder and arguments the game got, including when an update source is set but nothing is
 * staged. UpdateSettings.ReadSource is also tested directly on config files. These tests need the
 * Launcher and stubs/TheWandering projects already built for the same configuration as the tests.
 */
using System.Diagnostics;
using System.Reflection;
using MtgAdventure.Launcher;

namespace MtgAdventure.Tests.Launcher;

public class LauncherTests
{
    [Fact]
    public void StartsTheGameWithTheSameArgumentsKeptWhole()
    {
        var folder = InstallLauncherAndStandIn();

        var log = RunLauncher(folder, "two words", "--plain");

        // The launcher itself starts in the temp folder, yet the game reports the install folder,
        // and "two words" comes through as one argument.
        Assert.Equal(["started", "working folder: " + folder, "argument: two words", "argument: --plain"], log);
    }

    [Fact]
    public void WithAnUpdateSourceButNothingStagedStartsTheGame()
    {
        var folder = InstallLauncherAndStandIn();
        var feed = Directory.CreateTempSubdirectory().FullName;
        // The update source is an empty folder, so there is nothing to apply before the game
        // starts.
        File.WriteAllLines(Path.Combine(folder, "game.cfg"), ["[update]", $"source={feed}"]);

        var log = RunLauncher(folder, "x");

        Assert.Equal("started", log[0]);
        Assert.Equal("argument: x", log[^1]);
    }

    [Fact]
    public void ReadSourceTakesTheFirstSourceOfTheExactUpdateSection()
    {
        var config = Path.Combine(Directory.CreateTempSubdirectory().FullName, "game.cfg");
        Assert.Null(UpdateSettings.ReadSource(config));

        // The source before any section and the one under "[Update]" are skipped; spaces and
        // quotes are trimmed; only the first source in "[update]" counts.
        File.WriteAllLines(config, ["source=outside", "[Update]", "source=wrong-case", "[update]", "  source=\"https://feed\"  ", "source=second"]);
        Assert.Equal("https://feed", UpdateSettings.ReadSource(config));

        File.WriteAllLines(config, ["[update]", "source=\"\"", "[other]", "source=elsewhere"]);
        // An empty quoted source gives null, and the source in a later section does not stand in
        // for it.
        Assert.Null(UpdateSettings.ReadSource(config));
    }

    /// <summary>
    /// Walks up from the test output folder until it finds MtgAdventure.slnx, then copies both
    /// net10.0 build outputs for the current configuration into one fresh temp folder.
    /// </summary>
    private static string InstallLauncherAndStandIn()
    {
        var configuration = typeof(LauncherTests).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()!.Configuration;
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "MtgAdventure.slnx")))
            root = Path.GetDirectoryName(root)!;
        var folder = Directory.CreateTempSubdirectory().FullName;
        foreach (var built in new[] { "Launcher", "stubs/TheWandering" })
        {
            foreach (var file in Directory.GetFiles(Path.Combine(root, built, "bin", configuration, "net10.0")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
        }
        return folder;
    }

    private static string[] RunLauncher(string folder, params string[] arguments)
    {
        // Starting from the temp path rather than the install folder lets the log show which
        // working folder the launcher gives the game.
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = Path.GetTempPath() };
        start.ArgumentList.Add(Path.Combine(folder, "Launcher.dll"));
        foreach (var argument in arguments)
            start.ArgumentList.Add(argument);
        using (var launcher = Process.Start(start)!)
        {
            Assert.True(launcher.WaitForExit(30_000));
            Assert.Equal(0, launcher.ExitCode);
        }

        // The launcher does not wait for the game, so its log may come a little later.
        var log = Path.Combine(folder, "TheWandering.log");
        // Polls every 100 ms for at most 300 tries, about 30 seconds, before reading the log.
        for (var waited = 0; waited < 300 && !File.Exists(log); waited++)
            Thread.Sleep(100);
        // Gives the game a moment to finish writing once the file shows up.
        Thread.Sleep(200);
        return File.ReadAllLines(log);
    }
}
