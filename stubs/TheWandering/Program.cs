// Stand-in for the game executable (TheWandering.exe), which is not part of this project.
// It only writes down that it started, its working folder and its arguments, one per line,
// to TheWandering.log beside itself, so a launcher run can be checked.
var lines = new List<string> { "started", "working folder: " + Environment.CurrentDirectory };
lines.AddRange(args.Select(arg => "argument: " + arg));
File.WriteAllLines(Path.Combine(AppContext.BaseDirectory, "TheWandering.log"), lines);
Console.WriteLine(string.Join(Environment.NewLine, lines));
