// The host's part: loads MainMenu, then runs the game on commands read from standard input, one a line
// ("#" starts a comment): load SCENE, axis NAME VALUE, press KEY, release KEY, mouse X Y, frames N, wait SECONDS, print [NAME].
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Install();
        Application.Load("MainMenu");
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
                Run(words[0], words.Skip(1).ToArray());
        }
        if (Application.isQuitting)
            Console.WriteLine("quit");
    }

    static void Run(string _command, string[] _arguments)
    {
        switch (_command)
        {
            case "load": Application.Load(_arguments[0]); break;
            case "axis": Input.SetAxis(_arguments[0], float.Parse(_arguments[1])); break;
            case "press": Input.SetKey(Enum.Parse<KeyCode>(_arguments[0]), true); break;
            case "release": Input.SetKey(Enum.Parse<KeyCode>(_arguments[0]), false); break;
            case "mouse": Input.mousePosition = new Vector3(float.Parse(_arguments[0]), float.Parse(_arguments[1]), 0); break;
            case "frames": Frames(int.Parse(_arguments[0])); break;
            case "wait": Frames((int)Math.Round(float.Parse(_arguments[0]) * 60)); break;
            case "print": Print(_arguments.Length > 0 ? string.Join(" ", _arguments) : null); break;
            default: Console.WriteLine("unknown command " + _command); break;
        }
    }

    static void Frames(int _count)
    {
        for (int i = 0; i < _count && !Application.isQuitting; i++)
            Application.Step();
    }

    //the active objects of the scene, or the one named, each with its children
    static void Print(string _name)
    {
        foreach (GameObject gameObject in GameObject.all.Where(o => _name == null ? o.transform.parent == null && o.activeSelf : o.name == _name).ToArray())
            Print(gameObject.transform, "");
    }

    static void Print(Transform _transform, string _indent)
    {
        GameObject gameObject = _transform.gameObject;
        string shows = string.Join(" ", gameObject.GetComponents<Component>().Select(c => c.ToString()).Append(gameObject.activeSelf ? "" : "inactive").Where(s => s != ""));
        Console.WriteLine($"{_indent}{gameObject.name} ({_transform.position.x:0.00}, {_transform.position.y:0.00}) {shows}".TrimEnd());
        for (int i = 0; i < _transform.childCount; i++)
            Print(_transform.GetChild(i), _indent + "  ");
    }
}
