// Test helper: plays the example's scenes on the stand-in from typed commands and keeps what the player reports.
using System;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game
{
    readonly StringWriter output = new StringWriter();
    int read;

    // What the last Run reported.
    public string Shown { get; private set; }

    /// <summary>
    /// Clears the static state that tests share: output, listener volume, pending tasks and the
    /// random seed. A fixed seed repeats the Random.Range picks. Tests run one at a time for the
    /// same reason.
    /// </summary>
    public Game(string scene = Scenes.Hub, int seed = 1)
    {
        Player.Reset(output);
        AudioListener.volume = 1;
        tareas.listaTareas.Clear();
        UnityEngine.Random.InitState(seed);
        Scenes.Register();
        Player.Load(scene);
        if (scene == Scenes.Hub)
        {
            // Hub games begin 3 s in. That output is read here, so a test's first Run shows only
            // what follows.
            Run("wait 3");
        }
    }

    // Runs the commands and returns the lines reported since the last call.
    public string Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Run(command);
        }
        Player.Flush();
        var all = output.ToString();
        Shown = all.Substring(read);
        read = all.Length;
        // Any reported error line fails the calling test.
        Assert.DoesNotContain("error: ", Shown);
        return Shown;
    }

    // The game time of the first reported line whose text (after the time) the pattern matches.
    public static float At(string shown, string pattern)
    {
        var line = Regex.Match(shown, @"\[([\d.]+)\] " + pattern);
        Assert.True(line.Success, pattern);
        return float.Parse(line.Groups[1].Value, CultureInfo.InvariantCulture);
    }

    // Gives the three praise clips from first on lengths of 0.5, 1 and 1.5 s, so that each ends at its own time.
    public static void PraiseLengths(AudioSource[] clips, int first)
    {
        for (var i = 0; i < 3; i++)
        {
            // i = 0, 1, 2 gives 0.5, 1 and 1.5 s.
            clips[first + i].clip.length = (i + 1) / 2f;
        }
    }

    // The game time at which the first praise clip that the pattern matches (its index in group 1) ends.
    public static float PraiseEnd(string shown, string pattern, int first)
    {
        var praise = Regex.Match(shown, pattern);
        Assert.True(praise.Success, pattern);
        // Start time plus the clip's length from PraiseLengths: clip first + 2 ends 1.5 s after it
        // starts. Valid only after PraiseLengths has run.
        return At(shown, Regex.Escape(praise.Value)) + (int.Parse(praise.Groups[1].Value) - first + 1) / 2f;
    }

    public static T Script<T>(string name) where T : Component
    {
        return Player.Find(name).GetComponent<T>();
    }
}
