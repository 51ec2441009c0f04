/*
 * Shows the player's wood, stone and water counts in three child Text labels and flashes a label
 * when its count changes. AddPlayerController must supply the count source before SC_Update, which
 * is called from outside, not by Unity. Each resource repeats one pattern: a last-seen count and a
 * fade factor for the label's red channel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GatheringHUD : MonoBehaviour {

    PlayerController m_playerController;

    Text m_woodText;
    Text m_stoneText;
    Text m_waterText;

    int m_woodOld;
    int m_stoneOld;
    int m_waterOld;
    
    Color m_woodColor;
    Color m_stoneColor;
    Color m_waterColor;

    float m_woodC = 1.0f;
    float m_stoneC = 1.0f;
    float m_waterC = 1.0f;

	// Use this for initialization
	void Start () 
    {

        m_woodText = transform.FindChild("WoodText").GetComponent<Text>();
        m_stoneText = transform.FindChild("StoneText").GetComponent<Text>();
        m_waterText = transform.FindChild("WaterText").GetComponent<Text>();
	
	}
	
	public void SC_Start () 
    {
	
	}

    public void SC_Update()
    {
        int woodTemp = m_playerController.GetWood();

        // Ramps red from 0 back to 1 at 2 per second, so a label drawn as (0,1,1) after a change
        // returns to white in half a second; at 0.1 s per call that takes five calls.
        if (m_woodC < 1.0f)
        {
            m_woodC += Time.deltaTime * 2.0f;

            if (m_woodC > 1.0f)
            {
                m_woodC = 1.0f;
            }

            m_woodText.color = new Color(m_woodC, 1, 1, 1);
        }
        // The ramp runs before this check, so on the call that sees a new count the label keeps
        // its old colour and starts fading on the next call. m_woodOld starts at 0, so a first
        // count of 0 leaves the text unchanged.
        if (woodTemp != m_woodOld)
        {
            m_woodText.text = woodTemp.ToString();
            m_woodColor = m_woodText.color;
            m_woodOld = woodTemp;

            m_woodC = 0;
        }

        int stoneTemp = m_playerController.GetStone();

        if (m_stoneC < 1.0f)
        {
            m_stoneC += Time.deltaTime * 2.0f;

            if (m_stoneC > 1.0f)
            {
                m_stoneC = 1.0f;
            }

            m_stoneText.color = new Color(m_stoneC, 1, 1, 1);
        }
        if (stoneTemp != m_stoneOld)
        {
            m_stoneText.text = stoneTemp.ToString();
            m_stoneColor = m_stoneText.color;
            m_stoneOld = stoneTemp;

            m_stoneC = 0;
        }

        int waterTemp = m_playerController.GetWater();

        if (m_waterC < 1.0f)
        {
            m_waterC += Time.deltaTime * 2.0f;

            if (m_waterC > 1.0f)
            {
                m_waterC = 1f;
            }

            m_waterText.color = new Color(m_waterC, 1, 1, 1);
        }
        if (waterTemp != m_waterOld)
        {
            m_waterText.text = waterTemp.ToString();
            m_waterColor = m_waterText.color;
            m_waterOld = waterTemp;

            m_waterC = 0;
        }
    }

    public void AddPlayerController(PlayerController _controller)
    {
        m_playerController = _controller;
    }
}
