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

    private Vector2 m_bounds;
    private Vector2 m_minimumbounds;
    private System.Collections.Generic.List<Spawnzone> m_spawnareas;
    private int m_playernum;
    private int m_rockcount;
    private int m_woodcount;
    private int m_watercount;
    private int m_rockcount2;
    private int m_woodcount2;
    private int m_watercount2;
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
        m_rockcount = 0;
        m_watercount = 0;
        m_woodcount = 0;

        m_spawnareas = new System.Collections.Generic.List<Spawnzone>();
        
        m_bounds = GameState.game.WController.GetUsableRegion();

        m_minimumbounds = new Vector2(m_bounds.x - (m_bounds.x % 1), m_bounds.y - (m_bounds.y % 1));

        //try for a codeless gridmap of the spawnable region
        for (float i = 0; i < -(m_minimumbounds.x * 2); i += 2)
        {
            for (float j = 0; j < (m_minimumbounds.y * 2); j += 2)
            {
                m_spawnareas.Add(new Spawnzone (false, (0 + m_minimumbounds.x) + i, (0 - m_minimumbounds.y) + j, 0));
            }
        }
        m_zonecount = m_spawnareas.Count;

        m_randselect = Random.Range(m_zonecount / 10, m_zonecount / 2);

        m_player1stone = Instantiate(m_stone, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player1stone.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_rockcount = m_randselect;

        m_randselect = checkzone(1);
        m_player1water = Instantiate(m_water, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player1water.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_watercount = m_randselect;

        m_randselect = checkzone(1);
        m_player1wood = Instantiate(m_wood, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player1wood.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_woodcount = m_randselect;
        
        

        //start of player 2's resources.

        m_randselect = checkzone(2);
        m_player2stone = Instantiate(m_stone, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player2stone.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_rockcount2 = m_randselect;
        
        m_randselect = checkzone(2);
        m_player2water = Instantiate(m_water, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player2water.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_watercount2 = m_randselect;

        m_randselect = checkzone(2);
        m_player2wood = Instantiate(m_wood, new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0), Quaternion.identity) as GameObject;
        m_player2wood.transform.SetParent(transform);
        m_spawnareas[m_randselect].m_state = true; //pos
        m_woodcount2 = m_randselect;
    }

    public void SC_Update()
    {

	}

    

    //kind of an array assignment function more complicated to enable argumentation for rock/water/wood
    //also able to inject -what player of wood to be destroyed
    // 0 is garbage. 1 is rock. 2 is wood. 3 is water.
    public void ResourceDestroyed(int k, int l) //with k being the resource type, and l being the destruction and assignment of the item.
    {
        int type = k;
        switch (type)
        {

            case 0:
                break;


            case 1:
            if(l ==1)
			{
            m_spawnareas[m_rockcount].m_state = false;

            m_randselect = checkzone(1);
            m_player1stone.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_rockcount = m_randselect;
			}

            if (l == 2)
			{
            m_spawnareas[m_rockcount2].m_state = false;
            m_randselect = checkzone(2);
            m_player2stone.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_rockcount2 = m_randselect;
			}
            break; 

            case 2:
            if(l == 1)
			{
			m_spawnareas[m_woodcount].m_state = false; //old spawn set to free

            m_randselect = checkzone(1);
            m_player1wood.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //new spawn set to true
            m_woodcount = m_randselect;
			}

            if (l == 2)
			{
			Debug.Log(m_spawnareas[m_woodcount2].m_state);
            m_spawnareas[m_woodcount2].m_state = false;
            m_randselect = checkzone(2);
            m_player2wood.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_woodcount2 = m_randselect;
			Debug.Log(m_spawnareas[m_woodcount2].m_state);
			}
            break;

            case 3:
            if(l == 1)
			{

            m_spawnareas[m_watercount].m_state = false;

            m_randselect = checkzone(1);
            m_player1water.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_watercount = m_randselect;
			}

            if (l == 2)
			{
			m_spawnareas[m_watercount2].m_state = false;
            m_randselect = checkzone(2);
            m_player2water.transform.position = new Vector3(m_spawnareas[m_randselect].m_xpos, m_spawnareas[m_randselect].m_ypos, 0);
            m_spawnareas[m_randselect].m_state = true; //pos
            m_watercount2 = m_randselect;
			}
            break;
        } 
    }

    //this part of the script checks for any open zone within the confined limitations that aren't currently filled. (set true)
    private int checkzone(int y)
    {
        int m_number = 0;

        //checks only for player 1 (left side)
        if (y == 1)
        {
            m_number = Random.Range(m_zonecount / 10, m_zonecount / 2);
            //checks if you're trying to spawn something in a filled square
            if (m_spawnareas[m_number].m_state == true)
            {
                m_number = checkzone(1);
            }
            if (m_spawnareas[m_number].m_state == false)
            {
                return m_number;
            }
        }

        //checks only for player 2 (right side)
        if (y == 2)
        {
            m_number = Random.Range(m_zonecount / 2 + m_zonecount / 10, m_zonecount);
            if (m_spawnareas[m_number].m_state == true)
            {
                m_number = checkzone(2);
            }
            if (m_spawnareas[m_number].m_state == false)
            {
                return m_number;
            }
        } 
        return m_number;
    }

	// Update is called once per frame
	void Update ()
    {
       
	}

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
