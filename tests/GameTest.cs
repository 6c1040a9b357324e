using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the start joins it. Each test begins with a fresh start in a folder of its
/// own: no saved prefs, and the game's static fields as a new program has them.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    readonly string folder = Directory.CreateTempSubdirectory("game").FullName;

    protected GameTest()
    {
        Directory.SetCurrentDirectory(folder);
        Console.SetOut(output);
        Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(folder, true);
    }

    /// <summary>A new start of the program, after these values were saved.</summary>
    protected void Start(params (string key, int value)[] saved)
    {
        Engine.Start("Setup");
        foreach (var (key, value) in saved)
            PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
        foreach (var type in typeof(MainMenu).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Game.Start();
    }

    /// <summary>Runs the lines as typed at the start and returns what they printed.</summary>
    protected string Run(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
            Game.Run(line);
        return output.ToString();
    }

    protected static string[] Times(int count, string line) => Enumerable.Repeat(line, count).ToArray();

    /// <summary>The line that `show` prints for an object, or null when it is not on the screen.</summary>
    protected string Shown(string name) =>
        Run("show").Split('\n').Select(line => line.TrimEnd('\r')).FirstOrDefault(line => line.StartsWith(name + " ("));

    protected void AssertShows(string name, string what) => Assert.EndsWith(what, Shown(name));

    protected static GameObject Find(string name) => Game.Find(name);

    /// <summary>The enemy's lasers in the scene, oldest first.</summary>
    protected static IEnumerable<GameObject> EnemyShots() => Engine.Objects.Where(o => o.name.StartsWith("Enemy") && o.name.EndsWith("(Clone)"));

    protected static int Count(string name) => Engine.Objects.Count(o => o.activeSelf && o.name == name);

    protected static float Y(string name) => Find(name).transform.position.y;
}
