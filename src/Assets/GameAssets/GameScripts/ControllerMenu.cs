/*
 * Drives a three-entry menu from the controller read through MenuState.game.IController.
 * Horizontal input steps a selection index, the selected entry shows its highlighted sprite and
 * the other two their normal ones, and the A input acts on the selection. Index 0 loads the
 * Game_Final scene, 1 quits, and 2 shows or hides the credits canvas. Start must find scene
 * objects named Play, Exit and Credits, each with a SpriteRenderer, before Update can set their
 * sprites.
 */
using UnityEngine;

public class ControllerMenu : MonoBehaviour {

    [SerializeField] GameObject m_canvas;


    float m_controllerhorizontal;

    int m_index;

    /// <summary>
    /// m_controlTest latches after one step, so a held stick moves the selection only once; it
    /// re-arms only when horizontal input reads exactly zero.
    /// </summary>
    bool m_controlTest;
    bool m_aPressed;
    bool m_creditsShowing;

    GameObject m_play;
    GameObject m_exit;
    GameObject m_credits;



    SpriteRenderer playsprite;
    SpriteRenderer exitsprite;
    SpriteRenderer creditssprite;

    public Sprite playNormal;
    public Sprite playSelect;
    public Sprite exitNormal;
    public Sprite exitSelect;
    public Sprite creditsNormal;
    public Sprite creditsSelect;


	// Use this for initialization
	void Start () {

        m_index = 0;
        m_controlTest = false;

        m_play = GameObject.Find("Play");
        m_exit = GameObject.Find("Exit");
        m_credits = GameObject.Find("Credits");

        playsprite = m_play.GetComponent<SpriteRenderer>();
        exitsprite = m_exit.GetComponent<SpriteRenderer>();
        creditssprite = m_credits.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {

        // Read each frame before the switch, because every case acts on this frame's A value.
        m_aPressed = MenuState.game.IController.GetA();

        m_controllerhorizontal = MenuState.game.IController.GetHorizontal();

        if (m_controllerhorizontal == 0.0f && m_controlTest == true)
        {
            m_controlTest = false;
        }

        // Example: at index 2 with the stick pushed right, the index becomes 3, wraps to 0 and
        // latches; pushing left from 0 gives -1, which wraps to 2.
        if (m_controllerhorizontal != 0.0f && m_controlTest == false)
        {
            if (m_controllerhorizontal > 0.0f)
            {
                m_index++;
            }

            if (m_controllerhorizontal < 0.0f)
            {
                m_index--;
            }

            if (m_index > 2)
            {
                m_index = 0;
            }

            if (m_index < 0)
            {
                m_index = 2;
            }

            m_controlTest = true;
        }
		
        switch( m_index)
        {
            case 0:    
            {
                exitsprite.sprite = exitNormal;
                creditssprite.sprite = creditsNormal;
                playsprite.sprite = playSelect;
                if( m_aPressed)
                {
                    Debug.Log("Load Level");
                    Application.LoadLevel("Game_Final");
                }
            }
            break;

            case 1:
            {
                creditssprite.sprite = creditsNormal;
                playsprite.sprite = playNormal;
                exitsprite.sprite = exitSelect;
                if (m_aPressed)
                {
                    Debug.Log("Exit Game");
                    Application.Quit();
                }
            }
            break;

            case 2:
            {
                creditssprite.sprite = creditsSelect;
                playsprite.sprite = playNormal;
                exitsprite.sprite = exitNormal;
                // Clearing m_aPressed here stops the next if from hiding the canvas again in the
                // same frame, so one press flips the credits exactly once.
                if (m_aPressed && !m_creditsShowing)
                {
                    m_aPressed = false;
                    m_creditsShowing = true;
                    m_canvas.SetActive(true);
                }
                
                if (m_aPressed && m_creditsShowing)
                {
                    m_aPressed = false;
                    m_creditsShowing = false;
                    m_canvas.SetActive(false);
                }
            }
            break;
        }     

        
	}
}
