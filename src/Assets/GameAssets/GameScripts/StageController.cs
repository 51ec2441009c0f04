/*
 * Runs a stage as a three-state sequence that Update advances. State 0 counts down the start
 * timer, state 1 runs the preparation phase until its timer runs out, and state 2 is the fight.
 * The first Update only starts the shared subsystems on GameState.game and creates the time HUD.
 * Every later frame advances the clock and subsystems in AlwaysUpdate and then runs the current
 * state. Each state moves on by incrementing m_state, so the order is fixed and never goes back.
 */
using UnityEngine;

public class StageController : MonoBehaviour
{
    [SerializeField] float m_preptime = 120.0f;
    float m_time;
    [SerializeField] float m_countdown;

    bool m_firstrun;
    bool m_pause;

    /// <summary>
    /// 0 is the start countdown, 1 is preparation and 2 is the fight; any other value runs no state
    /// step.
    /// </summary>
    int m_state;

    int m_intro;

    [SerializeField] GameObject m_timeHUDPrefab;
    GameObject m_timeHUD;

    TimeHUD m_timeScript;

	// Use this for initialization
	void Start ()
    {
        m_firstrun = true;
        m_pause = false;
        m_time = 0.0f;
	}

    /// <summary>
    /// The HUD shows the start countdown while it is positive, then the remaining preparation time,
    /// truncated toward zero, so 12.8 shows as 12.
    /// </summary>
    public int GetHUDTime()
    {
        if (m_countdown > 0.0f)
            return (int)m_countdown;
        else
            return (int)m_preptime;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (m_firstrun)
        {
            // No state step runs on this frame, so m_timeScript is assigned before AlwaysUpdate
            // first uses it.
            FirstRun();
        }
        else
        {
            
            AlwaysUpdate();

            switch (m_state)
            {
                case 0:
                    {
                        StartStage();
                    }
                    break;
                case 1:
                    {
                        PrepStage();   
                    }
                    break;
                case 2:
                    {
                        FightStage();
                    }
                    break;
            }
        }	
	}

    void FirstRun()
    {
        GameState.game.WController.SC_Start();
        GameState.game.RController.SC_Start();
        GameState.game.PSpawn.SC_Start();
        GameState.game.MusicController.SC_Start();
        GameState.game.SoundController.SC_Start();
        GameState.game.VoiceController.SC_Start();


        m_timeHUD = Instantiate(m_timeHUDPrefab);
        m_timeHUD.transform.SetParent(GameState.game.UICanvas.transform, false);

        m_timeScript = m_timeHUD.GetComponent<TimeHUD>();
        

        m_firstrun = false;

        // Integer Random.Range leaves out its upper bound, so this picks 0, 1 or 2, which chooses
        // the intro voice line played when the countdown ends.
        m_intro = Random.Range(0, 3);
    }

    void AlwaysUpdate()
    {
        m_time += Time.deltaTime;
        GameState.game.WController.SC_Update();
        GameState.game.RController.SC_Update();
        m_timeScript.SC_Update();
    }

    void StartStage()
    {
        if (m_countdown > 0.0f)
        {
            m_countdown -= Time.deltaTime;
        }
        else
        {
            // Clamping keeps the countdown from staying negative after the last subtraction, and
            // advancing the state means this branch runs only once.
            m_countdown = 0.0f;
            m_state += 1;
            

            switch (m_intro)
            {
                case 0:
                    {
                        GameState.game.VoiceController.SelreliaIntro();
                    }
                    break;
                case 1:
                    {
                        GameState.game.VoiceController.SelreliaIntro();
                    }
                    break;
                case 2:
                    {
                        GameState.game.VoiceController.MattIntro();
                    }
                    break;
                case 3:
                    {
                        GameState.game.VoiceController.MattIntro();
                    }
                    break;
            }
        }
    }

    void PrepStage()
    {
        if (m_preptime > 0.0f)
        {
            m_preptime -= Time.deltaTime;
            GameState.game.PSpawn.SC_Update();
        }
        else
        {
            // Everything below runs once, on the frame the preparation timer runs out: combat
            // opens, battle music starts, and the fence, resources and spawner HUD are removed.
            m_preptime = 0.0f;
            m_state += 1;

            GameState.game.PSpawn.AllowCombat();

            GameState.game.MusicController.BattleMusic();

            GameState.game.WController.RemoveFence();
            GameState.game.RController.RemoveResources();
            GameState.game.PSpawn.RemoveHUD();
        }
    }

    void FightStage()
    {
        GameState.game.PSpawn.SC_Update();
    }

    void Quit()
    {
        Application.Quit();
    }
}
