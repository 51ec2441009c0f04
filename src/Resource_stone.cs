/*
 * Counts stone mined by rapidly tapping the controller's A button while this object overlaps a
 * trigger named Stone_source. Update adds elapsed time and calls Mining, which counts each new
 * press, drops the count by one after 0.2 seconds without a press, and turns five presses into one
 * stone.
 */
using UnityEngine;

public class Resource_stone : MonoBehaviour {

    public int m_stonePresses;
    public int m_addedStone;

    private float m_timePassed;
    private float m_totalTime;
    private bool m_canMine;
    private bool m_isPressed;

    private string m_currentCollider;
    private Collider2D m_collider;

	// Use this for initialization
	void Start ()
    {
        m_stonePresses = 0;

        m_timePassed = 0;
        m_totalTime = 0;
        m_canMine = true;
        m_collider = gameObject.GetComponent<Collider2D>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        m_totalTime += Time.deltaTime;

        m_timePassed += Time.deltaTime;

        if(m_canMine && m_currentCollider == "Stone_source")
        {
            Mining();
        }

        // After 1000 seconds of total running time, mining is disabled and nothing here turns it
        // back on.
        if(m_totalTime > 1000)
        {
            m_canMine = false;
        }
	}

    void OnTriggerEnter2D(Collider2D _stonecollide)
    {
        m_currentCollider = _stonecollide.gameObject.name;
    }

    void OnTriggerExit2D(Collider2D _stonecollide)
    {
        m_currentCollider = string.Empty;
        Debug.Log("Left!");
    }

    void Mining()
    {
        if (!GameState.game.IController.GetA() && m_isPressed)
        {
            m_isPressed = false;
        }

        if (GameState.game.IController.GetA() && !m_isPressed)
        {
            m_stonePresses += 1;
            m_timePassed = 0;
            m_isPressed = true;
        }
        
        if (m_stonePresses == 5)
        {
            m_addedStone += 1;
            // Because the count restarts at 1 rather than 0, each further four quick presses gives
            // another stone.
            m_stonePresses = 1;
        }

        if (m_timePassed > 0.2f && m_stonePresses > 0)
        {
            m_stonePresses -= 1;
            m_timePassed = 0;
        }
    }
}
