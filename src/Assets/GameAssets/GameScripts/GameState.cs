/*
 * Holds a single scene-wide instance, reached through the static game property, which caches
 * references to the game scene's controllers. Awake sets the instance. Start then takes
 * InputController and StageController from this object and finds the rest by scene object name.
 */
using UnityEngine;

public class GameState : MonoBehaviour
{
    public static GameState game
    {
        get;
        private set;
    }

    [HideInInspector] public InputController IController;
    [HideInInspector] public StageController SController;

    [HideInInspector] public Canvas UICanvas;

    [HideInInspector] public Vector2 ScreenSize;

    [HideInInspector] public WorldController WController;
    [HideInInspector] public PlayerSpawn PSpawn;
    [HideInInspector] public ResourceSpawner RController;

    [HideInInspector] public Music MusicController;
    [HideInInspector] public Sounds SoundController;
    [HideInInspector] public Voices VoiceController;

	// Use this for initialization
	void Start () {
        IController = GetComponent<InputController>();
        SController = GetComponent<StageController>();

        // This is half the world-space width the main camera shows. For example, if screen x 0 and
        // Screen.width map to world x -8 and 8, the distance is 16 and ScreenSize.x is 8.
        ScreenSize.x = Vector2.Distance( Camera.main.ScreenToWorldPoint( new Vector2( 0.0f, 0.0f)), Camera.main.ScreenToWorldPoint( new Vector2( Screen.width, 0.0f)) ) * 0.5f;
        ScreenSize.y = Vector2.Distance( Camera.main.ScreenToWorldPoint( new Vector2( 0.0f, 0.0f)), Camera.main.ScreenToWorldPoint( new Vector2( 0.0f, Screen.height) )  ) *  0.5f;

        // If any of these names is missing from the scene, Find returns null and this chain
        // throws.
        WController = GameObject.Find("WorldSpawner").GetComponent<WorldController>();
        RController = GameObject.Find("ResourceSpawn").GetComponent<ResourceSpawner>();
        PSpawn = GameObject.Find("PlayerSpawn").GetComponent<PlayerSpawn>();

        UICanvas = GameObject.Find("Canvas").GetComponent<Canvas>();

        MusicController = GameObject.Find("Music").GetComponent<Music>();
        SoundController = GameObject.Find("Sounds").GetComponent<Sounds>();
        VoiceController = GameObject.Find("Voices").GetComponent<Voices>();

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void Awake()
    {
        // Only the first instance to wake claims game; later ones leave it unchanged.
        if (game == null)
        {
            game = this;
        }
    }
}
