using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A player at the start (the host) with a data folder of his own; a test fails when a
/// script threw on the way.</summary>
public abstract class Play : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected Play()
    {
        Environment.SetEnvironmentVariable(Application.DataFolderVariable, folder);
        Engine.errors.Clear();
    }

    public void Dispose()
    {
        Assert.Empty(Engine.errors);
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    /// <summary>Progress as a previous session left it.</summary>
    protected static void Saved(params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) ObscuredPrefs.SetInt(key, value);
    }

    protected static void Start(int seed = 1) => Host.Start(seed);

    protected static string Do(params string[] commands)
    {
        string printed = "";
        foreach (var c in commands) printed += Host.Command(c);
        return printed;
    }

    protected static string Screen => Host.Show();
    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    protected static bool Shows(string line) => Array.IndexOf(Screen.Split('\n'), line) >= 0;

    /// <summary>The text shown under that name, or null.</summary>
    protected static string Text(string name)
    {
        foreach (var line in Screen.Split('\n'))
            if (line.StartsWith(name + ": ")) return line.Substring(name.Length + 2).Replace("\\n", "\n");
        return null;
    }

    /// <summary>Where each shown sprite of that name (or name prefix) stands.</summary>
    protected static List<Vector2> Sprites(string name)
    {
        var found = new List<Vector2>();
        foreach (Match m in Regex.Matches(Screen, "^" + name + "\\w* at \\((\\S+), (\\S+), \\S+\\)$", RegexOptions.Multiline))
            found.Add(new Vector2(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)));
        return found;
    }

    protected static void ToMain()
    {
        Start();
        Do(DataHub.firstshot ? "click Continue" : "click Newgame", "wait 1.8");
        Assert.Equal("Main", Scene);
    }

    /// <summary>From the title through the main menu's start settings into the battle, the doors open.</summary>
    protected static void ToBattle(params string[] settings)
    {
        ToMain();
        Do("click start");
        Do(settings);
        Do("click SceneToInGame", "wait 1");
        Assert.Equal("InGame", Scene);
        Do("wait 2");
    }

    /// <summary>The hero walks to the nearest enemy, turns to it and strikes, until the battle ends or the time is up.</summary>
    protected static void Fight(float seconds)
    {
        for (float t = 0; t < seconds && Text("endStage") == null; t += 0.3f)
        {
            var hero = Sprites("Hero");
            var enemies = Sprites("Enemy");
            enemies.AddRange(Sprites("Boss"));
            if (hero.Count == 0 || enemies.Count == 0)
            {
                Do("release", "wait 0.3");
                continue;
            }
            var near = enemies[0];
            foreach (var e in enemies)
                if ((e - hero[0]).magnitude < (near - hero[0]).magnitude) near = e;
            var way = near - hero[0];
            if (Math.Abs(way.x) > 1.6f || Math.Abs(way.y) > 0.4f)
                Do(string.Format(CultureInfo.InvariantCulture, "drag {0} {1}", way.normalized.x * 100, way.normalized.y * 100), "wait 0.3");
            else
                Do("drag " + (way.x < 0 ? -30 : 30) + " 0", "release", "click ATK_Button", "wait 0.26");
        }
        Do("release");
    }
}
