// The start: plays the engine's part. It builds the scenes, loads "First", runs frames and takes one
// command a line from standard input (click NAME, key escape, drag X Y, release, wait S, show, quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    static bool pressed;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
            Console.Write(Command(line));
    }

    /// <summary>A new start of the game: everything is forgotten and "First" is loaded.</summary>
    public static void Start(int seed)
    {
        Engine.Reset();
        UnityEngine.Random.InitState(seed);
        pressed = false;
        SceneManager.Register("First", Scenes.First);
        SceneManager.Register("Main", Scenes.Main);
        SceneManager.Register("InGame", Scenes.InGame);
        SceneManager.LoadScene("First");
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>Runs one command and returns what it prints.</summary>
    public static string Command(string line)
    {
        var words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "click":
                var button = Find<Button>(arg);
                if (button == null) return "no button " + arg + " on screen\n";
                if (!button.interactable) return arg + " is locked\n";
                Engine.Frame(button.onClick.Invoke);
                return "";
            case "key":
                if (arg != "escape") return "unknown key " + arg + "\n";
                Engine.Frame(() => Input.Press(KeyCode.Escape));
                return "";
            case "drag":
                var xy = arg.Split(' ');
                Engine.Frame(() => Pointer(new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture))));
                return "";
            case "release":
                Engine.Frame(() => Pointer(null));
                return "";
            case "wait":
                for (int n = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Engine.step); n > 0 && !Application.quitRequested; n--)
                    Engine.Frame();
                return "";
            case "show":
                return Show();
            case "quit":
                Application.Quit();
                return "";
            default:
                return line.Trim().Length == 0 ? "" : "unknown command: " + line + "\n";
        }
    }

    static T Find<T>(string name) where T : Component
    {
        foreach (var g in Engine.Live())
            if (g.name == name && g.GetComponent<T>() is T t) return t;
        return null;
    }

    /// <summary>The pointer on joy_back: pressed and dragged by an offset in pixels from its centre, or lifted.</summary>
    static void Pointer(Vector2? offset)
    {
        var pad = GameObject.Find("joy_back");
        if (pad == null) return;
        var data = new PointerEventData(null) { position = (Vector2)pad.transform.position + (offset ?? Vector2.zero) };
        foreach (var c in pad.GetComponents<MonoBehaviour>())
        {
            if (offset == null) (c as IPointerUpHandler)?.OnPointerUp(data);
            else
            {
                if (!pressed) (c as IPointerDownHandler)?.OnPointerDown(data);
                (c as IDragHandler)?.OnDrag(data);
            }
        }
        pressed = offset != null;
    }

    /// <summary>The screen: the scene, each Text on an active object, each active Button, each active sprite.</summary>
    public static string Show()
    {
        var s = new StringBuilder("scene " + SceneManager.GetActiveScene().name + "\n");
        foreach (var g in Engine.Live())
            foreach (var t in g.GetComponents<Text>())
                if (t.text.Length > 0) s.Append(g.name + ": " + t.text.Replace("\n", "\\n") + "\n");
        foreach (var g in Engine.Live())
            if (g.GetComponent<Button>() is Button b) s.Append("[" + g.name + "]" + (b.interactable ? "" : " locked") + "\n");
        foreach (var g in Engine.Live())
            if (g.GetComponent<SpriteRenderer>() != null) s.Append(g.name + " at " + g.transform.position + "\n");
        return s.ToString();
    }
}
