/*
 * Shows the value from GetHUDTime in the Text on this object and flashes it whenever the value
 * changes, using the same red-channel fade as GatheringHUD. SC_Update is called from outside
 * whenever the display should refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeHUD : MonoBehaviour {

    Text m_timeText;

    int m_timeOld;

    Color m_timeColor;

    float m_timeC = 1.0f;

	// Use this for initialization
	void Start () {

        m_timeText = GetComponent<Text>();

	}
	
    public void SC_Start()
    {
	
	}

    public void SC_Update()
    {
        int timeTemp = GameState.game.SController.GetHUDTime();
        
        if (m_timeC < 1.0f)
        {
            m_timeC += Time.deltaTime * 2.0f;

            if (m_timeC > 1.0f)
            {
                m_timeC = 1.0f;
            }

            m_timeText.color = new Color(m_timeC, 1, 1, 1);
        }
        if (timeTemp != m_timeOld)
        {
            m_timeText.text = timeTemp.ToString();
            m_timeColor = m_timeText.color;
            m_timeOld = timeTemp;

            m_timeC = 0;
        }
    }
}
