// The start: does the engine's part. It builds the named scene in code, then runs frames and feeds
// them the commands read from standard input (see README.md).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Exit code 2 for an unknown option or scene, otherwise 0 once input ends or quit is
    /// requested.
    /// </summary>
    public static int Main(string[] args)
    {
        string scene = "main";
        // Value options consume the next argument with ++i; a value flag given last throws
        // IndexOutOfRangeException, and int.Parse or Enum.Parse throw on bad values.
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            if (a == "--width") Screen.width = int.Parse(args[++i]);
            else if (a == "--height") Screen.height = int.Parse(args[++i]);
            else if (a == "--platform") Application.platform = Enum.Parse<RuntimePlatform>(args[++i], true);
            else if (a == "--language") Application.systemLanguage = Enum.Parse<SystemLanguage>(args[++i], true);
            else if (a == "--data") Application.persistentDataPath = Path.GetFullPath(args[++i]);
            else if (a == "--gallery") AndroidJavaSide.GalleryFile = Path.GetFullPath(args[++i]);
            else if (!a.StartsWith("--")) scene = a;
            else { Console.Error.WriteLine("unknown option " + a); return 2; }
        }
        // Installed before the scene is built, so Java calls made from then on reach
        // AndroidJavaSide.Answer.
        AndroidJavaObject.JavaSide = AndroidJavaSide.Answer;
        try
        {
            Scenes.Load(scene);
        }
        catch (ArgumentException e)
        {
            Console.Error.WriteLine(e.Message);
            return 2;
        }
        string line;
        while (!Engine.QuitRequested && (line = Console.In.ReadLine()) != null)
        {
            // Text after '#' is a comment: "click 10 20 # ok" runs as "click 10 20", and a line
            // left blank is skipped.
            int hash = line.IndexOf('#');
            if (hash >= 0) line = line.Substring(0, hash);
            line = line.Trim();
            if (line.Length == 0) continue;
            if (!Run(line)) break;
        }
        Engine.ApplicationQuit();
        return 0;
    }

    /// <summary>Runs one input command; false for quit.</summary>
    public static bool Run(string line)
    {
        // Splits at the first space only: "drag 0 0 100 50" gives command "drag" and rest "0 0 100
        // 50".
        string[] w = line.Split(' ', 2);
        string rest = w.Length > 1 ? w[1] : "";
        // Each word of rest is parsed with the invariant culture, and one that fails becomes 0; a
        // number that is missing altogether makes n[i] throw IndexOutOfRangeException.
        float[] n = Array.ConvertAll(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0f);
        switch (w[0])
        {
            case "frames":
                Frames((int)n[0]);
                break;
            case "click":
                Input.Press(n[0], n[1]);
                Frames(1);
                Input.Release();
                Frames(1);
                break;
            case "drag":
                Input.Press(n[0], n[1]);
                Frames(1);
                // Ten equal steps, each with its own frame: from (0,0) to (100,50), step i = 3
                // moves to (30,15).
                for (int i = 1; i <= 10; i++)
                {
                    Input.MoveTo(n[0] + (n[2] - n[0]) * i / 10f, n[1] + (n[3] - n[1]) * i / 10f);
                    Frames(1);
                }
                Input.Release();
                Frames(1);
                break;
            case "key":
                // Parsing ignores case, and an unknown key name throws ArgumentException, which
                // Run does not catch.
                KeyCode key = Enum.Parse<KeyCode>(rest, true);
                Input.PressKey(key);
                Frames(1);
                Input.ReleaseKey(key);
                Frames(1);
                break;
            case "type":
                foreach (char c in rest) Input.TypeChar(c);
                Frames(1);
                break;
            case "show":
                // Listing is filled during the frame and printed only after it.
                GUI.CaptureListing = true;
                Frames(1);
                foreach (string l in GUI.Listing) Console.WriteLine(l);
                break;
            case "quit":
                return false;
            default:
                Console.Error.WriteLine("unknown command: " + line);
                break;
        }
        return true;
    }

    static void Frames(int count)
    {
        // Stops early once a frame requests quit, so "frames 1000" can run fewer than 1000 frames.
        for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Frame();
    }
}
