using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example as a player would: seeded prefs file, commands on its input, the screens it prints.</summary>
record Game(string Output, string[] Screens, Dictionary<string, int> Prefs)
{
    public static Game Play(string seed, params string[] commands) { return Play(seed, new StringReader(string.Join("\n", commands))); }

    public static Game Play(string seed, TextReader input)
    {
        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "PlayerPrefs.txt");
        File.WriteAllText(file, seed);
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { Program.Run(input, file); }
        finally { Console.SetOut(console); }
        var text = output.ToString();
        // Screens[0] is the start's screen, Screens[k] the one after command k.
        var screens = Regex.Split(text, "(?m)^(?=== scene)").Skip(1).ToArray();
        var prefs = File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        return new Game(text, screens, prefs);
    }

    public int Pref(string key) { return Prefs.TryGetValue(key, out var value) ? value : 0; }

    public string Last { get { return Screens.Last(); } }
}
