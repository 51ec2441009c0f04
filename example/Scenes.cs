// The host's part: builds the game's two scenes, MainMenu and Game_Final, as their Unity scene files hold them.
// Engine scenes and art are not written: the objects are made in code, and sprites and audio clips are blank
// placeholders named after the field that holds them. Prefabs are kept under the inactive object "Prefabs".
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Parent of every template in Game_Final. It is made and set inactive before any template, so
    /// the templates are not active in the hierarchy and their scripts are not awoken until
    /// Instantiate copies and activates them.
    /// </summary>
    static GameObject s_prefabs;

    //lets the engine load both scenes by name; each prints its name as it loads
    public static void Install()
    {
        Application.levels["MainMenu"] = () => { Console.WriteLine("scene MainMenu"); MainMenu(); };
        Application.levels["Game_Final"] = () => { Console.WriteLine("scene Game_Final"); GameFinal(); };
    }

    static void MainMenu()
    {
        MainCamera();
        GameObject credits = Make("CreditsCanvas", null);
        credits.AddComponent<Canvas>();
        // This is deactivated only after its Canvas is added. ControllerMenu and the Credits
        // button below are both given this one object.
        credits.SetActive(false);
        GameObject menu = Make("Menu", null);
        Add<MenuState>(menu);
        Add<InputController>(menu);
        Add<ControllerMenu>(menu, "m_canvas", credits);
        menu.AddComponent<AudioSource>();
        Add<MenuMusic>(menu);
        // Each button is 3 wide, so Play at x -4 spans -5.5 to -2.5, Exit spans -1.5 to 1.5 and
        // Credits spans 2.5 to 5.5, leaving a gap of 1 between neighbours.
        Button<Play>("Play", -4);
        Button<Exit>("Exit", 0);
        Button<Credits>("Credits", 4).CreditsCanvas = credits;
    }

    static void GameFinal()
    {
        MainCamera();
        // A new holder is made each time the scene is built, and the templates below must be
        // created after this line because they parent to it.
        s_prefabs = Make("Prefabs", null);
        s_prefabs.SetActive(false);
        GameObject timeHUD = Make("TimeHUD", s_prefabs);
        timeHUD.AddComponent<Text>();
        Add<TimeHUD>(timeHUD);
        GameObject state = Make("GameState", null);
        Add<GameState>(state);
        Add<InputController>(state);
        Add<StageController>(state, "m_countdown", 3.0f, "m_preptime", 120.0f, "m_timeHUDPrefab", timeHUD);
        Make("Canvas", null).AddComponent<Canvas>();
        GameObject treeWall = Make("TreeWall", s_prefabs);
        treeWall.AddComponent<BoxCollider2D>().size = new Vector2(10, 3);
        // Picture stores these sizes as the sprite's bounds: 1 by 10 for Fence and 19.2 by 10.8
        // for Background.
        Add<WorldController>(Make("WorldSpawner", null), "m_treeWallPrefab", treeWall, "m_fenceObjectPrefab", Picture("Fence", 1, 10), "m_backgroundPrefab", Picture("Background", 19.2f, 10.8f));
        Add<ResourceSpawner>(Make("ResourceSpawn", null), "m_stone", Resource("Stone"), "m_wood", Resource("Wood"), "m_water", Resource("Water"));
        Add<PlayerSpawn>(Make("PlayerSpawn", null), "m_playerPrefab", Player("Player1"), "m_player2Prefab", Player("Player2"), "m_hud1Prefab", GatheringHUD("Player1HUD"), "m_hud2Prefab", GatheringHUD("Player2HUD"));
        Audio<Music>("Music");
        Audio<Sounds>("Sounds");
        Audio<Voices>("Voices");
        Audio<Ambient>("Ambient");
    }

    /// <summary>
    /// The position is set after parenting, and the setter subtracts the parent's position, so _x
    /// and _y are world coordinates.
    /// </summary>
    static GameObject Make(string _name, GameObject _parent, float _x = 0, float _y = 0)
    {
        GameObject made = new GameObject(_name);
        made.transform.SetParent(_parent?.transform);
        made.transform.position = new Vector3(_x, _y, 0);
        return made;
    }

    //adds a script, sets the named fields as the scene file does, and gives each empty sprite or clip field its placeholder
    static T Add<T>(GameObject _object, params object[] _fields) where T : Component, new()
    {
        T script = _object.AddComponent<T>();
        BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        // _fields alternates a field name with its value. An odd count reads past the end and
        // throws, and a name that matches no field leaves GetField null and throws. The flags
        // reach private fields declared on T, but not private fields of its base classes. On an
        // active object, AddComponent has already awoken a MonoBehaviour before these fields are
        // set; under Prefabs, Awake waits for Instantiate.
        for (int i = 0; i < _fields.Length; i += 2)
            typeof(T).GetField((string)_fields[i], flags).SetValue(script, _fields[i + 1]);
        // Only fields that are still null get a placeholder, so a sprite or clip passed in _fields
        // is kept. For example, a null field m_clip gets a clip named m_clip.
        foreach (FieldInfo field in typeof(T).GetFields(flags))
        {
            if (field.FieldType == typeof(Sprite) && field.GetValue(script) == null)
                field.SetValue(script, new Sprite { name = field.Name });
            if (field.FieldType == typeof(AudioClip) && field.GetValue(script) == null)
                field.SetValue(script, new AudioClip { name = field.Name });
        }
        return script;
    }

    static void MainCamera()
    {
        GameObject camera = Make("Main Camera", null);
        // The camera is placed ten units off the z 0 plane where Make leaves every object.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
    }

    static T Button<T>(string _name, float _x) where T : Component, new()
    {
        GameObject button = Make(_name, null, _x, 0);
        button.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "Normal" };
        button.AddComponent<BoxCollider2D>().size = new Vector2(3, 1);
        return Add<T>(button);
    }

    static GameObject Picture(string _name, float _width, float _height)
    {
        GameObject picture = Make(_name, s_prefabs);
        picture.AddComponent<SpriteRenderer>().sprite = new Sprite { name = _name, bounds = new Bounds { size = new Vector3(_width, _height, 0) } };
        return picture;
    }

    static GameObject Resource(string _name)
    {
        GameObject resource = Make(_name, s_prefabs);
        // Each resource template is tagged with its own name (Stone, Wood or Water), and its
        // collider is a trigger.
        resource.tag = _name;
        resource.AddComponent<BoxCollider2D>().isTrigger = true;
        return resource;
    }

    static GameObject Player(string _name)
    {
        GameObject player = Make(_name, s_prefabs);
        // The three timer templates are made under Prefabs, not under the player, and the player
        // only references them from its fields.
        Add<PlayerController>(player, "m_woodTimerPrefab", Timer<WoodTimer>("WoodTimer"), "m_stoneTimerPrefab", Timer<StoneTimer>("StoneTimer"), "m_waterTimerPrefab", Timer<WaterTimer>("WaterTimer"));
        Add<PlayerMovement>(player, "m_speed", 4.0f);
        Add<ResourceGathering>(player, "m_stoneLimitInput", 5, "m_stoneAddReqInput", 5, "m_woodTimeLimit", 1.0f, "m_waterTimeLimit", 1.0f);
        Add<CombatSystem>(player, "m_attackInput", 0.3f, "m_fireInput", 2.0f, "m_shieldInput", 2.0f, "m_speedInput", 2.0f, "m_buffInput", 2.0f);
        player.AddComponent<Animator>();
        player.AddComponent<BoxCollider2D>();
        Make("Fire", player).AddComponent<ParticleSystem>();
        GameObject attack = Make("Attack", player);
        attack.AddComponent<BoxCollider2D>();
        // Clone keeps each object's active flag, so every copied player starts with Attack off as
        // well.
        attack.SetActive(false);
        return player;
    }

    static GameObject Timer<T>(string _name) where T : Component, new()
    {
        GameObject timer = Make(_name, s_prefabs);
        timer.AddComponent<Slider>();
        timer.AddComponent<T>();
        Make("Fill", Make("Fill Area", timer)).AddComponent<Image>();
        return timer;
    }

    static GameObject GatheringHUD(string _name)
    {
        GameObject hud = Make(_name, s_prefabs);
        hud.AddComponent<GatheringHUD>();
        foreach (string text in new[] { "WoodText", "StoneText", "WaterText" })
            Make(text, hud).AddComponent<Text>().text = "0";
        return hud;
    }

    static void Audio<T>(string _name) where T : Component, new()
    {
        GameObject audio = Make(_name, null);
        audio.AddComponent<AudioSource>();
        // The object is active, so for a MonoBehaviour T, Awake runs inside AddComponent, before
        // Add fills in the placeholders.
        Add<T>(audio);
    }
}
