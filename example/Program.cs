// The start: does the Unity player's part. It registers the two scenes, loads scene 0 as a player
// does at launch, then runs typed commands, one a line, until the input ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        // The first argument names the prefs file, else playerprefs.txt in the working folder; a
        // missing file is skipped here, and the same path is passed to SaveFile when the loop
        // ends.
        string prefsFile = args.Length > 0 ? args[0] : "playerprefs.txt";
        if (File.Exists(prefsFile))
        {
            PlayerPrefs.LoadFile(prefsFile);
        }
        // The scenes are registered first, so index 0 names the Remake scene by the time
        // LoadLevel(0) runs.
        Scenes.Register();
        Application.LoadLevel(0);
        string line;
        // Quitting is tested before ReadLine, so no further line is read after a quit command; end
        // of input (null) also ends the loop.
        while (!Host.Quitting && (line = Console.ReadLine()) != null)
        {
            // Any exception from one command, such as a missing word or text that will not parse,
            // is printed, and the next line is still read.
            try
            {
                Run(Split(line));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        PlayerPrefs.SaveFile(prefsFile);
        return 0;
    }

    static void Run(List<string> w)
    {
        // A blank or all-space line splits into no words and does nothing.
        if (w.Count == 0)
        {
            return;
        }
        switch (w[0])
        {
            // load, send, press, release, key, swipe and longtap each advance one frame after
            // acting; tilt, hold, up and seed advance none.
            case "load":
                Application.LoadLevel(int.Parse(w[1]));
                Host.Frame();
                break;
            case "frames":
                Frames(int.Parse(w[1]));
                break;
            case "wait":
                // Seconds become frames at 60 a second, rounded: wait 0.5 runs 30 frames, and wait
                // 0.01 gives 0.6, which runs 1.
                Frames((int)Math.Round(Number(w[1]) * 60));
                break;
            case "send":
                GameObject target = Find(w[1]);
                // A fourth word becomes the message argument through Argument; any words after it
                // are ignored.
                if (w.Count > 3)
                {
                    target.SendMessage(w[2], Argument(w[3]));
                }
                else
                {
                    target.SendMessage(w[2]);
                }
                Host.Frame();
                break;
            case "press":
            case "release":
                Find(w[1]).SendMessage("OnPress", w[0] == "press");
                Host.Frame();
                break;
            case "tilt":
                Host.Tilt(new Vector3(Number(w[1]), Number(w[2]), Number(w[3])));
                break;
            case "key":
                Host.KeyDown(Key(w[1]));
                Host.Frame();
                break;
            case "hold":
                Host.Hold(Key(w[1]));
                break;
            case "up":
                Host.Release(Key(w[1]));
                break;
            case "swipe":
                // Any word other than left swipes right.
                EasyTouch.RaiseSwipe(w[1] == "left" ? EasyTouch.SwipeType.Left : EasyTouch.SwipeType.Right);
                Host.Frame();
                break;
            case "longtap":
                // Any word other than start ends the long tap.
                if (w[1] == "start")
                {
                    EasyTouch.RaiseLongTapStart();
                }
                else
                {
                    EasyTouch.RaiseLongTapEnd();
                }
                Host.Frame();
                break;
            case "show":
                foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
                {
                    Console.WriteLine(label.name + ": " + label.text);
                }
                foreach (UnityEngine.UI.Text text in UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>())
                {
                    Console.WriteLine(text.name + ": " + text.text);
                }
                foreach (GUIText text in UnityEngine.Object.FindObjectsOfType<GUIText>())
                {
                    Console.WriteLine(text.name + ": " + text.text);
                }
                break;
            case "prefs":
                PlayerPrefs.Print();
                break;
            case "seed":
                UnityEngine.Random.InitState(int.Parse(w[1]));
                break;
            case "quit":
                Host.Quitting = true;
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
    }

    static void Frames(int count)
    {
        // Stops early once Quitting is set; a count of zero or less runs no frame.
        for (int i = 0; i < count && !Host.Quitting; i++)
        {
            Host.Frame();
        }
    }

    static GameObject Find(string name)
    {
        // GameObject.Find matches only active objects; the exception thrown below is caught and
        // printed in Main.
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            throw new ArgumentException("no active object named " + name);
        }
        return go;
    }

    /// <summary>
    /// Tries int, then float, then bool, and otherwise keeps the text: 3 gives int 3, 2.5 gives
    /// float 2.5, 1e3 gives float 1000, True gives true, and hello stays a string.
    /// </summary>
    static object Argument(string text)
    {
        int i;
        float f;
        bool b;
        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
        {
            return i;
        }
        if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
        {
            return f;
        }
        if (bool.TryParse(text, out b))
        {
            return b;
        }
        return text;
    }

    static float Number(string text)
    {
        // The invariant culture makes a dot the decimal sign whatever the machine's locale; bad
        // text throws, and Main reports it.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static KeyCode Key(string name)
    {
        // Case is ignored, so space gives KeyCode.Space; an unknown name throws, and Main reports
        // it.
        return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
    }

    /// <summary>
    /// Whitespace separates words, and double quotes keep spaces inside one word and are dropped:
    /// send "Main Camera" Shake 2 gives send, Main Camera, Shake and 2.
    /// </summary>
    static List<string> Split(string line)
    {
        var words = new List<string>();
        int i = 0;
        while (i < line.Length)
        {
            if (char.IsWhiteSpace(line[i]))
            {
                i++;
                continue;
            }
            int start;
            if (line[i] == '"')
            {
                start = ++i;
                // An unclosed quote takes the rest of the line; a quote inside an unquoted word
                // stays part of that word.
                while (i < line.Length && line[i] != '"')
                {
                    i++;
                }
                words.Add(line.Substring(start, i - start));
                // Steps over the closing quote, so "a"b splits into a and b.
                i++;
                continue;
            }
            start = i;
            while (i < line.Length && !char.IsWhiteSpace(line[i]))
            {
                i++;
            }
            words.Add(line.Substring(start, i - start));
        }
        return words;
    }
}
