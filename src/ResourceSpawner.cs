/*
 * Lays out a grid of spawn cells over the usable region, places one stone, water and wood object
 * for each of two players on free cells, and moves a player's object to another free cell whenever
 * ResourceDestroyed is called for it. SC_Start has to run first, because it builds the cell list
 * and creates the six objects that ResourceDestroyed moves and RemoveResources destroys. Each
 * cell's m_state marks it as occupied, so no two resources share a cell. Player 1 draws cells from
 * the early part of the list and player 2 from the late part, which keeps their resources on
 * separate sides.
 */
using UnityEngine;

public class ResourceSpawner : MonoBehaviour {

    [SerializeField]
    private GameObject m_wood;
    [SerializeField]
    private GameObject m_stone;
    [SerializeField]
    private GameObject m_water;

    private GameObject m_player1stone;
    private GameObject m_player1wood;
    private GameObject m_player1water;
    private GameObject m_player2stone;
    private GameObject m_player2wood;
    private GameObject m_player2water;

    /// <summary>
    /// Usable region from the world controller; SC_Start expects x to be negative, because the
    /// columns run from x up to -x.
    /// </summary>
    private Vector2 m_bounds;
    private Vector2 m_minimumbounds;
    private System.Collections.Generic.List<Spawnzone> m_spawnareas;
    private int m_playernum;
    /// <summary>
    /// Indices into m_spawnareas of the cells each object occupies, kept so that cell can be freed
    /// before the object moves.
    /// </summary>
    private int m_rockzone;
    private int m_woodzone;
    private int m_waterzone;
    private int m_rockzone2;
    private int m_woodzone2;
    private int m_waterzone2;
    /// <summary>
    /// Scratch index, overwritten before every use.
    /// </summary>
    private int m_randselect;
    private int m_zonecount;
    private float m_spawnx;
    private float m_spawny;

	// Use this for initialization
	void Start ()
    {
	}

    public void SC_Start()
    {
        m_rockzone = 0;
        m_waterzone = 0;
        m_woodzone = 0;

        m_spawnareas = new System.Collections.Generic.List<Spawnzone>();
        
        m_bounds = GameState.game.WController.GetUsableRegion();

        // Subtracting the remainder truncates toward zero, so -7.6 becomes -7 (since -7.6 % 1 is
        // -0.6) and 4.3 becomes 4.
        m_minimumbounds = new Vector2(m_bounds.x - (m_bounds.x % 1), m_bounds.y - (m_bounds.y % 1));

        //try for a codeless gridmap of the spawnable region
        for (float i = 0; i < -(m_minimumbounds.x * 2); i += 2)
        {
            // Cells are added column by column, so list order follows x and the early indices are
            // the left-hand columns. With bounds (-7, 4): x = -7, -5, ..., 5 (7 columns) and y =
            // -4, -2, 0, 2 (4 rows) give 28 cells spaced 2 units apart. A non-negative x produces
            // no columns and an empty list.
            for (float j = 0; j < (m_minimumbounds.y * 2); j += 2)
            {
                m_spawnareas.Add(new Spawnzone (false, (0 + m_minimumbounds.x) + i, (0 - m_minimumbounds.y) + j, 0));
            }
        }
        m_zonecount = m_spawnareas.Count;

        // The integer Random.Range excludes its maximum, so with 28 cells this picks an index from
        // 2 to 13.
        m_randselect = Random.Range(m_zonecount / 10, m_zonecount / 2);

        // Parenting under the spawner keeps all six resources together in the hierarchy.
        m_player1stone = Instantiate(m_stone, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player1stone.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_rockzone = m_randselect;

        // The stone's cell is already marked, so checkzone cannot give water the same cell.
        m_randselect = checkzone(1);
        m_player1water = Instantiate(m_water, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player1water.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_waterzone = m_randselect;

        m_randselect = checkzone(1);
        m_player1wood = Instantiate(m_wood, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player1wood.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_woodzone = m_randselect;
        
        

        //start of player 2's resources.

        m_randselect = checkzone(2);
        m_player2stone = Instantiate(m_stone, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player2stone.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_rockzone2 = m_randselect;
        
        m_randselect = checkzone(2);
        m_player2water = Instantiate(m_water, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player2water.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_waterzone2 = m_randselect;

        m_randselect = checkzone(2);
        m_player2wood = Instantiate(m_wood, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player2wood.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_woodzone2 = m_randselect;
    }

    public void SC_Update()
    {

	}

    

    //kind of an array assignment function more complicated to enable argumentation for rock/water/wood
    //also able to inject -what player of wood to be destroyed
    // 0 is garbage. 1 is rock. 2 is wood. 3 is water.
    public void ResourceDestroyed(int _type, int _player) //with _type being the resource type, and _player the player whose item is destroyed and assigned again.
    {
        // Type 0, any other type, or a player other than 1 or 2 leaves every object where it is.
        switch (_type)
        {

            case 0:
                break;


            case 1:
            if(_player ==1)
			{
            // The old cell is freed before a new one is drawn, so the resource may reappear on the
            // same spot.
            m_spawnareas[m_rockzone].m_state = false;

            m_randselect = checkzone(1);
            m_player1stone.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_rockzone = m_randselect;
			}

            if (_player == 2)
			{
            m_spawnareas[m_rockzone2].m_state = false;
            m_randselect = checkzone(2);
            m_player2stone.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_rockzone2 = m_randselect;
			}
            break; 

            case 2:
            if(_player == 1)
			{
			m_spawnareas[m_woodzone].m_state = false; //old spawn set to free

            m_randselect = checkzone(1);
            m_player1wood.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //new spawn set to true
            m_woodzone = m_randselect;
			}

            if (_player == 2)
			{
			// Logs the old cell's state before it is freed and the new cell's state after it is
			// taken.
			Debug.Log(m_spawnareas[m_woodzone2].m_state);
            m_spawnareas[m_woodzone2].m_state = false;
            m_randselect = checkzone(2);
            m_player2wood.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_woodzone2 = m_randselect;
			Debug.Log(m_spawnareas[m_woodzone2].m_state);
			}
            break;

            case 3:
            if(_player == 1)
			{

            m_spawnareas[m_waterzone].m_state = false;

            m_randselect = checkzone(1);
            m_player1water.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_waterzone = m_randselect;
			}

            if (_player == 2)
			{
			m_spawnareas[m_waterzone2].m_state = false;
            m_randselect = checkzone(2);
            m_player2water.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_waterzone2 = m_randselect;
			}
            break;
        } 
    }

    //this part of the script checks for any open zone within the confined limitations that aren't currently filled. (set true)
    private int checkzone(int _player)
    {
        int zone = 0;

        //checks only for player 1 (left side)
        if (_player == 1)
        {
            // With 28 cells the range is 2 to 13. An occupied draw calls checkzone again, which
            // repeats until a free cell turns up; if every cell in the range is taken, the draws
            // never end.
            zone = Random.Range(m_zonecount / 10, m_zonecount / 2);
            //checks if you're trying to spawn something in a filled square
            if (m_spawnareas[zone].m_state == true)
            {
                zone = checkzone(1);
            }
            if (m_spawnareas[zone].m_state == false)
            {
                return zone;
            }
        }

        //checks only for player 2 (right side)
        if (_player == 2)
        {
            // With 28 cells the range is 16 to 27, so the cells just past the midpoint are never
            // used by either player and act as a gap between the two sides.
            zone = Random.Range(m_zonecount / 2 + m_zonecount / 10, m_zonecount);
            if (m_spawnareas[zone].m_state == true)
            {
                zone = checkzone(2);
            }
            if (m_spawnareas[zone].m_state == false)
            {
                return zone;
            }
        } 
        // Reached only for a player number other than 1 or 2, and it then returns cell 0.
        return zone;
    }

	// Update is called once per frame
	void Update ()
    {
       
	}

    /// <summary>
    /// Destroys all six spawned objects but leaves every cell's m_state unchanged.
    /// </summary>
    public void RemoveResources()
    {
        DestroyObject(m_player2stone);
        DestroyObject(m_player1stone);

        DestroyObject(m_player2wood);
        DestroyObject(m_player1wood);

        DestroyObject(m_player2water);
        DestroyObject(m_player1water);
    }
}
