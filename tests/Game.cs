// Drives the game as the example host does: loads a scene, sets the pads through the stand-in's input,
// runs frames, and reads the scene and the lines the game printed.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    static StringWriter s_output;

    public static void Load(string _scene, int _seed = 1)
    {
        Scenes.Install();
        UnityEngine.Random.InitState(_seed);
        Input.ResetInputAxes();
        Input.mousePosition = Vector3.zero;
        Application.isQuitting = false;
        s_output = new StringWriter();
        Console.SetOut(s_output);
        Application.Load(_scene);
    }

    //Game_Final once its countdown is over: the prep stage
    public static void LoadPrepStage(int _seed = 1)
    {
        Load("Game_Final", _seed);
        Wait(3.1f);
    }

    public static void LoadFightStage()
    {
        LoadPrepStage();
        Wait(121);
    }

    public static string Output { get { return s_output.ToString(); } }

    public static void Frames(int _count)
    {
        for (int i = 0; i < _count; i++)
            Application.Step();
    }

    public static void Wait(float _seconds)
    {
        Frames((int)Math.Round(_seconds * 60));
    }

    public static void Press(KeyCode _key)
    {
        Input.SetKey(_key, true);
        Frames(1);
    }

    public static void Release(KeyCode _key)
    {
        Input.SetKey(_key, false);
        Frames(1);
    }

    public static void Tap(KeyCode _key)
    {
        Press(_key);
        Release(_key);
    }

    public static void Axis(string _name, float _value)
    {
        Input.SetAxis(_name, _value);
        Frames(1);
    }

    //a stick pushed for one frame and let go
    public static void Flick(string _name, float _value)
    {
        Axis(_name, _value);
        Axis(_name, 0);
    }

    public static PlayerController Player(int _number)
    {
        return _number == 1 ? GameState.game.PSpawn.GetPlayer1() : GameState.game.PSpawn.GetPlayer2();
    }

    //the resources under ResourceSpawn, in the order they are spawned: player 1's stone, water, wood, then player 2's
    public static Transform Resource(int _player, string _name)
    {
        int index = Array.IndexOf(new[] { "Stone", "Water", "Wood" }, _name) + (_player - 1) * 3;
        return GameObject.Find("ResourceSpawn").transform.GetChild(index);
    }

    //sets the player down on its resource and lets the trigger find it
    public static Transform StandOn(int _player, string _name)
    {
        Transform resource = Resource(_player, _name);
        Player(_player).transform.position = resource.position;
        Frames(1);
        return resource;
    }

    //gives a player's ResourceGathering another serialized setting, as a scene could hold it
    public static void GatheringSetting(int _player, string _field, object _value)
    {
        typeof(ResourceGathering).GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Player(_player).GetComponent<ResourceGathering>(), _value);
    }

    public static string Text(string _hud, string _child)
    {
        return GameObject.Find(_hud).transform.FindChild(_child).GetComponent<UnityEngine.UI.Text>().text;
    }

    public static string Sprite(string _button)
    {
        return GameObject.Find(_button).GetComponent<SpriteRenderer>().sprite.name;
    }
}
