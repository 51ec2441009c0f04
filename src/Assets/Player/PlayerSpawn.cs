using UnityEngine;

public class PlayerSpawn : MonoBehaviour 
{
    private Transform m_transform;
    private bool m_spawn;

    //prefabs for player 1, 2 and both guis spawned
    [SerializeField]
    private GameObject m_playerPrefab;
    [SerializeField]
    private GameObject m_player2Prefab;
    [SerializeField]
    private GameObject m_hud1Prefab;
    [SerializeField]
    private GameObject m_hud2Prefab;

    //player objects
    private GameObject m_player1obj, m_player2obj;
    //player 1 and 2 spawn locations
    private Vector3 m_player1pos, m_player2pos;

    //bounds which the player can play within
    private Vector2 m_bounds;

    //player controllers for player 1 and 2
    private PlayerController m_player1Controller, m_player2Controller;

    //hud for both players
    private GameObject m_player1GatherHUDObj, m_player2GatherHUDObj;
    private GatheringHUD m_player1GatherHUD, m_player2GatherHUD;

	// Use this for initialization
	void Start () 
    {
        m_transform = this.transform;
	}
    //scene manager
    public void SC_Start()
    {
        //Retrieves the bounds
        m_bounds = GameState.game.WController.GetUsableRegion();

        //sets the player positions regarding the bound
        m_player1pos = new Vector3(0 + m_bounds.x * .2f, 0, -3);
        m_player2pos = new Vector3(0 - m_bounds.x * .2f, 0, -3);

        //instantiates the player 1 object and grabs its player controller
        m_player1obj = (GameObject)Instantiate(m_playerPrefab, m_player1pos, Quaternion.EulerAngles(0, 0, -90));
        m_player1obj.transform.SetParent(this.transform);
        m_player1Controller = m_player1obj.GetComponent<PlayerController>();
        //sets the player Scene manager start and sets the player number
        m_player1Controller.SC_Start();
        m_player1Controller.SetPlayerNumber(1);

        //instantiates the player 1 HUD and grabs the GatheringHUD script
        m_player1GatherHUDObj = GameObject.Instantiate(m_hud1Prefab);
        m_player1GatherHUDObj.transform.SetParent(GameState.game.UICanvas.transform, false);
        m_player1GatherHUD = m_player1GatherHUDObj.GetComponent<GatheringHUD>();
        m_player1GatherHUD.AddPlayerController(m_player1Controller);

        //instantiates the player 2 object and grabs its player controller
        m_player2obj = (GameObject)Instantiate(m_player2Prefab, m_player2pos, Quaternion.EulerAngles(0, 0, -90));
        m_player2obj.transform.SetParent(this.transform);
        m_player2Controller = m_player2obj.GetComponent<PlayerController>();
        //sets the player Scene manager start and sets the player number
        m_player2Controller.SC_Start();
        m_player2Controller.SetPlayerNumber(2);

        //instantiates the player 2 HUD and grabs the GatheringHUD script
        m_player2GatherHUDObj = GameObject.Instantiate(m_hud2Prefab);
        m_player2GatherHUDObj.transform.SetParent(GameState.game.UICanvas.transform, false);
        m_player2GatherHUD = m_player2GatherHUDObj.GetComponent<GatheringHUD>();
        m_player2GatherHUD.AddPlayerController(m_player2Controller);
    }
    //scene manager
    public void SC_Update()
    {
        //updates player one object
        m_player1Controller.SC_Update();
        m_player1GatherHUD.SC_Update();

        //updates player two object
        m_player2Controller.SC_Update();
        m_player2GatherHUD.SC_Update();
    }
	
	// Update is called once per frame
	void Update () 
    {
       
	}

    /*player 1 and 2 getters*/
    public PlayerController GetPlayer1()
    {
        return m_player1Controller;
    }
    public PlayerController GetPlayer2()
    {
        return m_player2Controller;
    }

    //allows combat on both player controllers
    public void AllowCombat()
    {
        m_player1Controller.AllowCombat();
        m_player2Controller.AllowCombat();
    }

    //removes both HUDs
    public void RemoveHUD()
    {
        GameObject.DestroyObject(m_player1GatherHUDObj);
        GameObject.DestroyObject(m_player2GatherHUDObj);
    }
}
