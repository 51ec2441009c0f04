using UnityEngine;
public class PlayerController : MonoBehaviour
{
    private PlayerMovement m_playerMovement;
    private ResourceGathering m_playerResources;
    private CombatSystem m_combatSystem;

    //wood gather resources
    [SerializeField]
    private GameObject m_woodTimerPrefab;
    private GameObject m_woodTimer;
    private WoodTimer m_woodScript;

    //stone gather resources
    [SerializeField]
    private GameObject m_stoneTimerPrefab;
    private GameObject m_stoneTimer;
    private StoneTimer m_stoneScript;

    //water gather resources
    [SerializeField]
    private GameObject m_waterTimerPrefab;
    private GameObject m_waterTimer;
    private WaterTimer m_waterScript;

    //health, lamp fire
    private ParticleSystem m_fireParticle;

    //materials
    [SerializeField]
    private int m_stone, m_wood, m_water;

    //player variables
    private int m_playerNumber;
    private bool m_combat;
    private bool m_allowMovement;

    void Awake()
    {
        //get components on object
        m_playerMovement = this.gameObject.GetComponent<PlayerMovement>();
        m_playerResources = this.gameObject.GetComponent<ResourceGathering>();
        m_combatSystem = this.gameObject.GetComponent<CombatSystem>();

        //create the wood, stone and water timers
        m_woodTimer = (GameObject)Instantiate(m_woodTimerPrefab, Vector3.zero, Quaternion.identity);
        m_stoneTimer = (GameObject)Instantiate(m_stoneTimerPrefab, Vector3.zero, Quaternion.identity);
        m_waterTimer = (GameObject)Instantiate(m_waterTimerPrefab, Vector3.zero, Quaternion.identity);

        //grab the firePartile
        m_fireParticle = this.transform.FindChild("Fire").GetComponent<ParticleSystem>();
    }

	// Use this for initialization
	void Start () 
    {
        //can only attack once scene manager allows
        m_combat = false;

        //materials resets
        m_stone = 0;
        m_wood = 0;
        m_water = 0;

        //sets whether the player can move
        m_allowMovement = true;
	}

    //Scene Manager separator
    public void SC_Start()
    {
        //SC Starts for the script
        m_playerMovement.SC_Start();
        m_playerResources.SC_Start();
        m_combatSystem.SC_Start();

        //allow script access to this
        m_playerResources.SetController(this);
        m_combatSystem.SetController(this);

        //set the wood, stone and water timers and allow script access
        m_woodTimer.transform.SetParent(GameState.game.UICanvas.transform, false);
        m_woodScript = m_woodTimer.GetComponent<WoodTimer>();
        m_woodTimer.SetActive(false);

        m_stoneTimer.transform.SetParent(GameState.game.UICanvas.transform, false);
        m_stoneScript = m_stoneTimer.GetComponent<StoneTimer>();
        m_stoneTimer.SetActive(false);

        m_waterTimer.transform.SetParent(GameState.game.UICanvas.transform, false);
        m_waterScript = m_waterTimer.GetComponent<WaterTimer>();
        m_waterTimer.SetActive(false);
    }
    //Scene Manager separator
    public void SC_Update()
    {
        //if allowed to move call the players movement
        if (m_allowMovement)
        {
            m_playerMovement.SC_Update();
        }
        

        //call resource scenemanager script
        m_playerResources.SC_Update();

        //if combat is allowed call combat scenemanager script
        if (m_combat)
        {
            m_combatSystem.SC_Update();
        }
    }

    //grab player movement script
    public PlayerMovement GetPlayerMovement()
    {
        return m_playerMovement;
    }

    //grab combat script
    public CombatSystem GetCombatSystem()
    {
        return m_combatSystem;
    }

    //starts or stops the fire particle
    public void StartFireEmission()
    {
        m_fireParticle.Play(true);
    }
    public void StopFireEmission()
    {
        m_fireParticle.Stop(true);
    }
    
    //sets the player number for players 1 and 2 respectively as defined by the scene
    public void SetPlayerNumber(int _player)
    {
        m_playerNumber = _player;
        m_playerMovement.SetPlayer(m_playerNumber);
        m_playerResources.SetPlayer(m_playerNumber);
        m_combatSystem.SetPlayer(m_playerNumber);
    }

    //allows combat
    public void AllowCombat()
    {
        m_combat = true;
    }

    /*stone methods*/
    //returns the stone value
    public int GetStone()
    {
        return m_stone;
    }
    //reduces the stone of the player by the value 
    public void ReduceStone(int _value)
    {
        m_stone -= _value;
    }

    /*wood methods*/
    //returns the wood value
    public int GetWood()
    {
        return m_wood;
    }
    //reduces the wood of the player by the value 
    public void ReduceWood(int _value)
    {
        m_wood -= _value;
    }

    /*water methods*/
    //returns the water value
    public int GetWater()
    {
        return m_water;
    }
    //reduces the water of the player by the value 
    public void ReduceWater(int _value)
    {
        m_water -= _value;
    }

    //stone, wood and water increment methods
    public void IncreaseStone(int _increase)
    {
        m_stone += _increase;
    }
    public void IncreaseWood(int _increase)
    {
        m_wood += _increase;
    }
    public void IncreaseWater(int _increase)
    {
        m_water += _increase;
    }

    /*Wood timer methods*/
    //starts the wood timer on the object
    public void StartWoodTimer()
    {
        m_allowMovement = false;
        m_woodTimer.SetActive(true);
        m_woodTimer.transform.position = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
        m_woodTimer.transform.Translate(new Vector3(0, 30, 0), Space.World);
        m_woodScript.SetValue(0);
    }
    //sets the wood value
    public void SetWoodValue(float _value)
    {
        m_woodScript.SetValue(_value);
    }
    //removes the object
    public void RemoveWoodSlider()
    {
        m_woodTimer.SetActive(false);
        m_allowMovement = true;
    }

    /*stone timer methods*/
    //starts the stone timer on the object
    public void StartStoneTimer()
    {
        m_allowMovement = false;
        m_stoneTimer.SetActive(true);
        m_stoneTimer.transform.position = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
        m_stoneTimer.transform.Translate(new Vector3(0, 30, 0), Space.World);
    }
    //sets the stone value
    public void SetStoneValue(float _value)
    {
        m_stoneScript.SetValue(_value);
    }
    //removes the object
    public void RemoveStoneSlider()
    {
        m_stoneTimer.SetActive(false);
        m_allowMovement = true;
    }

    /*water timer methods*/
    //starts the water timer on the object
    public void StartWaterTimer()
    {
        m_allowMovement = false;
        m_waterTimer.SetActive(true);
        m_waterTimer.transform.position = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
        m_waterTimer.transform.Translate(new Vector3(0, 30, 0), Space.World);
        
    }
    //sets the water value
    public void SetWaterValue(float _value)
    {
        m_waterScript.SetValue(_value);
    }
    //removes the object
    public void RemoveWaterSlider()
    {
        m_waterTimer.SetActive(false);
        m_allowMovement = true;
    }
}
