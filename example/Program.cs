// The Unity player's part: loads the intro scene and plays frames as the typed commands say, one a line:
// click NAME, hover NAME, key K [K ...], wait SECONDS, show. `--seed N` goes to Random.InitState.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // IndexOf gives -1 when the flag is absent; a value that is not an int makes int.Parse
        // throw before any scene loads.
        var seed = Array.IndexOf(args, "--seed");
        // The seed must follow the flag: args of just --seed give index 0, and 0 + 1 < 1 fails, so
        // nothing is seeded.
        if (seed >= 0 && seed + 1 < args.Length)
        {
            UnityEngine.Random.InitState(int.Parse(args[seed + 1]));
        }
        Scenes.Register();
        // Player.Load throws ArgumentException for a scene name that was never registered, so the
        // call above must come first.
        Player.Load(Scenes.Intro);
        string line;
        // quit is tested before reading, so no further line is read once Application.Quit has set
        // it.
        while (!Player.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
        Player.Flush();
    }

    public static void Run(string line)
    {
        // Empty entries are dropped, so "click  Play   Now" gives the name "Play Now": runs of
        // spaces inside a name shrink to one.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        var rest = string.Join(' ', words.Skip(1));
        switch (words[0])
        {
            case "click":
            case "hover":
                var target = Player.Find(rest);
                if (target == null)
                {
                    Player.Say("unknown name: " + rest);
                }
                else if (words[0] == "click")
                {
                    Player.Click(target);
                }
                else
                {
                    Player.Hover(target);
                }
                break;
            case "key":
                foreach (var name in words.Skip(1))
                {
                    // && binds tighter than ||. Enum.TryParse is case-sensitive and also takes
                    // plain numbers, so "A" maps to KeyCode.A, while "a", "space" and "1" fall
                    // through to the name table, giving A, Space and Alpha1.
                    if (Enum.TryParse<KeyCode>(name, out var key) && !int.TryParse(name, out _) || TryKeyName(name, out key))
                    {
                        // Each key is its own press of two frames, so "key a b" plays four frames
                        // and a and b are never down together.
                        Player.Press(key);
                    }
                    else
                    {
                        Player.Say("unknown key: " + name);
                    }
                }
                break;
            case "wait":
                // Invariant culture makes "0.5" parse the same in every locale; zero or a negative
                // time plays no frame.
                if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                {
                    Player.Wait(seconds);
                }
                else
                {
                    Player.Say("unknown time: " + rest);
                }
                break;
            case "show":
                Show();
                break;
            default:
                Player.Say("unknown command: " + line.Trim());
                break;
        }
    }

    static bool TryKeyName(string name, out KeyCode key)
    {
        try
        {
            key = Input.KeyFromName(name);
            return true;
        }
        catch (ArgumentException)
        {
            key = KeyCode.None;
            return false;
        }
    }

    static void Show()
    {
        // Flushing first puts any pending repeat count ahead of the listing, which is written
        // straight to output with no time stamp.
        Player.Flush();
        foreach (var g in Player.objects.Where(g => g.activeInHierarchy))
        {
            var text = g.GetComponent<TMP_Text>();
            var image = g.GetComponent<Image>();
            var rect = g.GetComponent<RectTransform>();
            if (text != null || image != null || rect != null)
            {
                Player.output.WriteLine("  " + g.name + (text != null ? " text=\"" + text.text + "\"" : "")
                    + (image != null ? " sprite=" + (image.sprite == null ? "none" : image.sprite.name) : "")
                    + (rect != null ? " scale=" + rect.localScale : ""));
            }
        }
    }
}
