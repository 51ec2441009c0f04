/*
 * Menu-scene counterpart of GameState. Awake claims the static game slot for the first instance.
 * Start caches its InputController, which ControllerMenu reads every frame, and stores the
 * camera's half-size in world units.
 */
using UnityEngine;

public class MenuState : MonoBehaviour
{
    public static MenuState game
    {
        get;
        private set;
    }

    [HideInInspector] public InputController IController;

    [HideInInspector] public Vector2 ScreenSize;

	// Use this for initialization
	void Start () {
        IController = GetComponent<InputController>();

        ScreenSize.x = Vector2.Distance(Camera.main.ScreenToWorldPoint(new Vector2(0.0f, 0.0f)), Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0.0f))) * 0.5f;
        ScreenSize.y = Vector2.Distance(Camera.main.ScreenToWorldPoint(new Vector2(0.0f, 0.0f)), Camera.main.ScreenToWorldPoint(new Vector2(0.0f, Screen.height))) * 0.5f;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void Awake()
    {
        if (game == null)
        {
            game = this;
        }
    }
}
