using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles player resource gathering mechanics
/// </summary>
public class ResourceGathering : MonoBehaviour
{
    /// <summary>
    /// Player number indication
    /// </summary>
    [SerializeField]
    private int m_player;

    /// <summary>
    /// Cache of player's resource detection collider
    /// </summary>
    private GameObject m_colliderObject;

    /// <summary>
    /// Player's PlayerController
    /// </summary>
    private PlayerController m_playerController;

    /// <summary>
    /// Player's CombatSystem
    /// </summary>
    private CombatSystem m_playerCombat;

    /// <summary>
    /// Player's Rock collection timer (resets when a rock forcefully removes itself)
    /// </summary>
    private float m_timeTaken;

    /// <summary>
    /// Player's Rock collect button toggle (if on, you cannot mine. this is a bool designed to check button presses)
    /// </summary>
    private bool m_stonePress;

    /// <summary>
    /// Player's Rock button counting (counts towards the preset number of button presses to add 1 to m_stoneAddReq)
    /// </summary>
    private int m_stoneCurrent;

    /// <summary>
    /// Player's Rock collection toggle (if on, you cannot mine. this type of boolean designed to skip the loop of mining when not active)
    /// </summary>
    private bool m_stoning;

    /// <summary>
    /// Player's Rock initial input for preset numbers of presses (how many presses for 1 required to obtain 1)
    /// </summary>
    [SerializeField]
    private int m_stoneLimitInput;

    /// <summary>
    /// Player's Rock input for number of presses required to add to total (rocks)
    /// </summary>
    [SerializeField]
    private int m_stoneAddReqInput;

    /// <summary>
    /// Player's Rock counter for how many additions to total (acts as a countdown to destruction)
    /// </summary>
    private int m_stoneAddReq;
    
    /// <summary>
    /// Player's Wood initial input for timer
    /// </summary>
    [SerializeField]
    private float m_woodTimeLimit;

    /// <summary>
    /// Player's Wood input of timer number (acts as a countdown to destruction)
    /// </summary>
    private float m_woodTimer;

    /// <summary>
    /// Player's Wood toggle that allows collection
    /// </summary>
    private bool m_wooding;

    /// <summary>
    /// Player's Wood toggle that confirms button is still being held (cannot work if this is off, unless your timer has finished)
    /// </summary>
    private bool m_woodPressed;

    /// <summary>
    /// Player's Water initial input for timer
    /// </summary>
    [SerializeField]
    private float m_waterTimeLimit;

    /// <summary>
    /// Player's Water input of timer number (acts as a countdown to destruction)
    /// </summary>
    private float m_waterTimer;

    /// <summary>
    /// Player's Water timer for expiration of collection success
    /// </summary>
    private float m_waterExpire;

    /// <summary>
    /// Player's Water toggle that allows collection
    /// </summary>
    private bool m_watering;

    /// <summary>
    /// Player's Water toggle that confirms button is still being held (cannot work if this is off, unless your timer has finished.)
    /// </summary>
    private bool m_waterPressed;

    /// <summary>
    /// Player's Buying toggle
    /// </summary>
    private bool m_buyPress;

    /// <summary>
    /// Type of resource detected
    /// </summary>
    private int m_collectType;

    /// <summary>
    /// Setting values on Start.
    /// </summary>
    void Start ()
    {
        m_stoneCurrent = 0;
        m_stoneAddReq = 0;
        m_stonePress = false;
        m_woodTimer = 0;
        m_wooding = false;
        m_woodPressed = false;
        m_stoning = false;
        m_buyPress = false;
	}

    /// <summary>
    /// Set Values at Game Start.
    /// </summary>
    public void SC_Start()
    {
    }

    /// <summary>
    /// Set PlayerController.
    /// </summary>
    public void SetController(PlayerController _controller)
    {
        m_playerController = _controller;
        // The combat system is cached here for the buying checks. This needs a non-null controller
        // and must run before the first SC_Update.
        m_playerCombat = m_playerController.GetCombatSystem();
    }

    /// <summary>
    /// Resource Gathering Update Function.
    /// </summary>
    public void SC_Update ()
    {
        // Only player numbers 1 and 2 are handled, so any other value makes this a no-op.
        // SetController must run first, because both buying paths always use m_playerController
        // and m_playerCombat.
        switch(m_player)
        {
            case 1:
                CheckPlayer1Collect(); //Obtain resource
                CheckPlayer1Buying(); //Buy sigils for player 1
                break;
            case 2:
                CheckPlayer2Collect(); //Obtain resource
                CheckPlayer2Buying(); //Buy sigils for player 2
                break;
        }
    }

    /// <summary>
    /// Detects whether Player 1 is currently in a collision state.
    /// 0 for none, 1 for stone, 2 for wood, 3 for water.
    /// </summary>
    private void CheckPlayer1Collect()
    {
        switch (m_collectType)
        {
            //No collisions are occuring.
            case 0:
                break;
            //Player is currently in contact with stone.
            case 1:
                // The pressed flag clears only on release, so mining counts one press per
                // button-down edge, not one per frame held.
                if (!GameState.game.IController.GetA() && m_stonePress)
                {
                    m_stonePress = false; //Enables you to "hold" the button without much effort.
                }

                if (GameState.game.IController.GetA() && !m_stonePress)
                {
                    m_stonePress = true;
                    m_timeTaken = 0.2f; //allows the slider to function. Sync between slider action and mining action!!
                    // The slider starts only on the first press of a session. Later presses keep
                    // the slider that is already running.
                    if (!m_stoning)
                    {
                        m_playerController.StartStoneTimer();
                    }
                    m_stoning = true;
                    WorkStone();
                }
                // Decay only runs while touching stone, since this call sits in case 1. Leaving
                // the trigger freezes the counters until the player comes back.
                ReduceStoneTime(); //Constantly reduces total m_stoneAddReq counter tied with m_stoneAddReqInput input.
                break;
            //Player is currently in contact with wood.
            case 2:
                if (!GameState.game.IController.GetA() && m_woodPressed)
                {
                    m_woodPressed = false;
                }

                // The first press starts the timer. m_woodPressed stays true until release, so the
                // harvest below cannot fire on that same press.
                if (GameState.game.IController.GetA() && !m_woodPressed && !m_wooding)
                {
                    m_wooding = true;
                    m_woodPressed = true;
                    m_woodTimer = 0;
                    m_playerController.StartWoodTimer();
                }

                // The harvest is taken by the next press after releasing. Holding the starting
                // press never harvests.
                if (m_wooding && !m_woodPressed)
                {
                    WorkWood(GameState.game.IController.GetA());
                }
                break;
            //Player is currently in contact with water.
            case 3:
                if (!GameState.game.IController.GetA() && m_waterPressed)
                {
                    m_waterPressed = false;
                }

                if (GameState.game.IController.GetA() && !m_waterPressed && !m_watering)
                {
                    m_watering = true;
                    m_waterPressed = true;
                    m_waterTimer = 0;
                    // Grace period: after release the player has half the limit to begin holding,
                    // e.g. 1s for a 2s limit, before the resource is lost.
                    m_waterExpire = m_waterTimeLimit / 2;

                    m_playerController.StartWaterTimer();
                }

                // WorkWater runs only after the starting press is released. The following hold is
                // what fills the bar.
                if (m_watering && !m_waterPressed)
                {
                    WorkWater(GameState.game.IController.GetA());
                }
                break;
        }
    }

    /// <summary>
    /// Detects whether Player 2 is currently in a collision state.
    /// 0 for none, 1 for stone, 2 for wood, 3 for water.
    /// </summary>
    private void CheckPlayer2Collect()
    {
        switch (m_collectType)
        {
            //No collisions are occuring.
            case 0:
                break;
            //Player is currently in contact with stone.
            case 1:
                // Same edge detection as player 1, reading the second set of inputs.
                if (!GameState.game.IController.GetA2() && m_stonePress)
                {
                    m_stonePress = false; //Enables you to "hold" the button without much effort.
                }

                if (GameState.game.IController.GetA2() && !m_stonePress)
                {
                    m_stonePress = true;
                    m_timeTaken = 0.2f; //allows the slider to function. Sync between slider action and mining action!!

                    if (!m_stoning)
                    {
                        m_playerController.StartStoneTimer();
                    }
                    m_stoning = true;
                    WorkStone();
                }
                ReduceStoneTime(); //Constantly reduces total m_stoneAddReq counter tied with m_stoneAddReqInput input.
                break;
            //Player is currently in contact with wood.
            case 2:
                // Unlike player 1, WorkWood runs before the release check here. It first runs on
                // the frame after the release rather than the same frame.
                if (m_wooding && !m_woodPressed)
                {
                    WorkWood(GameState.game.IController.GetA2());
                }

                if (!GameState.game.IController.GetA2() && m_woodPressed)
                {
                    m_woodPressed = false;
                }

                if (GameState.game.IController.GetA2() && !m_woodPressed && !m_wooding)
                {
                    m_wooding = true;
                    m_woodPressed = true;
                    m_woodTimer = 0;
                    m_playerController.StartWoodTimer();
                }
                break;
            //Player is currently in contact with water.
            case 3:
                if (!GameState.game.IController.GetA2() && m_waterPressed)
                {
                    m_waterPressed = false;
                }

                if (GameState.game.IController.GetA2() && !m_waterPressed && !m_watering)
                {
                    m_watering = true;
                    m_waterPressed = true;
                    m_waterTimer = 0;
                    m_waterExpire = m_waterTimeLimit / 2;

                    m_playerController.StartWaterTimer();
                }

                if (m_watering && !m_waterPressed)
                {
                    WorkWater(GameState.game.IController.GetA2());
                }
                break;
        }
    }

    /// <summary>
    /// Checks for Player 1's Buying Actions.
    /// </summary>
    private void CheckPlayer1Buying()
    {
        // m_buyPress latches after any purchase, so one press buys once rather than once per
        // frame. Each check below is independent, so several inputs held in one frame can buy
        // several sigils. Each check re-reads the totals already reduced above it.
        if(!m_buyPress)
        {
            //Basic Sigils, face button buying.
            if(GameState.game.IController.GetB() && m_playerController.GetWood() >= 5)
            {
                m_playerController.ReduceWood(5);
                m_playerCombat.AddAbility(4);
                m_buyPress = true;
            }
            // Basic sigils cost 5 of one resource. They are not checked with CheckAbility, so the
            // same one can be bought again on a later press.
            if (GameState.game.IController.GetLB() && m_playerController.GetStone() >= 5)
            {
                m_playerController.ReduceStone(5);
                m_playerCombat.AddAbility(5);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetRB() && m_playerController.GetWater() >= 5)
            {
                m_playerController.ReduceWater(5);
                m_playerCombat.AddAbility(6);
                m_buyPress = true;
            }

            //Advanced Sigils, right stick buying.
            if (GameState.game.IController.GetAimVertical() < -0.5f && m_playerController.GetStone() >= 10 && m_playerController.GetWood() >= 10 && !m_playerCombat.CheckAbility(0))
            {
                m_playerController.ReduceStone(10);
                m_playerController.ReduceWood(10);
                m_playerCombat.AddAbility(0);
                m_buyPress = true;
            }
            // The stick must be pushed past 0.5 on an axis. Advanced sigils cost 10 each of two
            // resources and are refused once CheckAbility reports them owned.
            if (GameState.game.IController.GetAimVertical() > 0.5f && m_playerController.GetStone() >= 10 && m_playerController.GetWood() >= 10 && !m_playerCombat.CheckAbility(3))
            {
                m_playerController.ReduceStone(10);
                m_playerController.ReduceWood(10);
                m_playerCombat.AddAbility(3);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetAimHorizontal() < -0.5f && m_playerController.GetStone() >= 10 && m_playerController.GetWater() >= 10 && !m_playerCombat.CheckAbility(1))
            {
                m_playerController.ReduceStone(10);
                m_playerController.ReduceWater(10);
                m_playerCombat.AddAbility(1);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetAimHorizontal() > 0.5f && m_playerController.GetWood() >= 10 && m_playerController.GetWater() >= 10 && !m_playerCombat.CheckAbility(2))
            {
                m_playerController.ReduceWood(10);
                m_playerController.ReduceWater(10);
                m_playerCombat.AddAbility(2);
                m_buyPress = true;
            }
        }
        else if(!GameState.game.IController.GetB() && !GameState.game.IController.GetLB() && !GameState.game.IController.GetRB() && GameState.game.IController.GetAimHorizontal() == 0 && GameState.game.IController.GetAimVertical() == 0)
        {
            // The latch clears only with all three buttons up and both aim axes at exactly 0. A
            // stick resting slightly off centre keeps buying blocked.
            m_buyPress = false;
        }
    }

    /// <summary>
    /// Checks for Player 2's Buying Actions.
    /// </summary>
    private void CheckPlayer2Buying()
    {
        // Same latch, prices and ability numbers as player 1, read from the second set of inputs.
        if (!m_buyPress)
        {
            //Basic Sigils, face button buying.
            if (GameState.game.IController.GetB2() && m_playerController.GetWood() >= 5)
            {
                m_playerController.ReduceWood(5);
                m_playerCombat.AddAbility(4);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetLB2() && m_playerController.GetStone() >= 5)
            {
                m_playerController.ReduceStone(5);
                m_playerCombat.AddAbility(5);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetRB2() && m_playerController.GetWater() >= 5)
            {
                m_playerController.ReduceWater(5);
                m_playerCombat.AddAbility(6);
                m_buyPress = true;
            }

            //Advanced Sigils, right stick buying.
            if (GameState.game.IController.GetAimVertical2() < -0.5f && m_playerController.GetStone() >= 10 && m_playerController.GetWood() >= 10 && !m_playerCombat.CheckAbility(0))
            {
                m_playerController.ReduceStone(10);
                m_playerController.ReduceWood(10);
                m_playerCombat.AddAbility(0);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetAimVertical2() > 0.5f && m_playerController.GetStone() >= 10 && m_playerController.GetWood() >= 10 && !m_playerCombat.CheckAbility(3))
            {
                m_playerController.ReduceStone(10);
                m_playerController.ReduceWood(10);
                m_playerCombat.AddAbility(3);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetAimHorizontal2() < -0.5f && m_playerController.GetStone() >= 10 && m_playerController.GetWater() >= 10 && !m_playerCombat.CheckAbility(1))
            {
                m_playerController.ReduceStone(10);
                m_playerController.ReduceWater(10);
                m_playerCombat.AddAbility(1);
                m_buyPress = true;
            }
            if (GameState.game.IController.GetAimHorizontal2() > 0.5f && m_playerController.GetWood() >= 10 && m_playerController.GetWater() >= 10 && !m_playerCombat.CheckAbility(2))
            {
                m_playerController.ReduceWood(10);
                m_playerController.ReduceWater(10);
                m_playerCombat.AddAbility(2);
                m_buyPress = true;
            }
        }
        else if (!GameState.game.IController.GetB2() && !GameState.game.IController.GetLB2() && !GameState.game.IController.GetRB2() && GameState.game.IController.GetAimHorizontal2() == 0 && GameState.game.IController.GetAimVertical2() == 0)
        {
            m_buyPress = false;
        }
    }

    /// <summary>
    /// Sets the current player number.
    /// </summary>
    public void SetPlayer(int _player)
    {
        m_player = _player; //sets player
    }

    /// <summary>
    /// The script designated to check for collisions with resources. In order of resource call.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D _triggerType)
    {
        // A collider with any other tag leaves m_collectType unchanged.
        switch(_triggerType.tag) //tag of game object you are allowed to collide with.
        {
            case "Stone":
                m_collectType = 1;
                break;
            case "Wood":
                m_collectType = 2;
                break;
            case "Water":
                m_collectType = 3;
                break;
        }
    }

    /// <summary>
    /// Same function as before, but this is while you are currently in the collision trigger.
    /// </summary>
    private void OnTriggerStay2D(Collider2D _triggerType)
    {
        // This is re-applied on every physics step, so the type comes back after an exit from a
        // second, overlapping resource.
        switch (_triggerType.tag) //tag of game object you are allowed collide with
        {
            case "Stone":
                m_collectType = 1;
                break;
            case "Wood":
                m_collectType = 2;
                break;
            case "Water":
                m_collectType = 3;
                break;
        }
    }

    /// <summary>
    /// Once you exit the trigger. Used on EVERYTHING.
    /// </summary>
    private void OnTriggerExit2D(Collider2D _triggerType)
    {
        // This clears no matter which collider left. While two resources overlap, leaving one
        // gives 0 until the next OnTriggerStay2D from the other.
        m_collectType = 0;
    }

    /// <summary>
    /// All the necessary actions for collecting rocks.
    /// </summary>
    private void WorkStone()
    {
        //upping the counter for number of button presses
        m_stoneCurrent++;

        //overlapping the slider value with your current counter for button presses
        m_timeTaken = 0.2f; //on button press you are simulatingly pressing it again (for the slider)

        //if the number of presses counter exceeds your constant
        if (m_stoneCurrent == m_stoneLimitInput)
        {
            // The count must land exactly on m_stoneLimitInput. With 5, every fifth press made
            // within its 0.2s window yields one stone.
            m_stoneCurrent = 0;
            m_stoneAddReq++;
            
            //increase your own number of total rocks
            m_playerController.IncreaseStone(1);
            GameState.game.SoundController.CollectStone(); //sound
        }

        //if the total (complete sets of the limit on button presses) rock counter exceeds your constant
        if (m_stoneAddReq == m_stoneAddReqInput)
        {
            // After m_stoneAddReqInput stones, the node respawns. With a limit of 5 and an input
            // of 3, that is 15 timely presses for 3 stones.
            m_stoneAddReq = 0;
            m_stoning = false;
            m_playerController.RemoveStoneSlider(); //removes the slider from screen
            GameState.game.RController.ResourceDestroyed(1, m_player); //commands the respawn mechanic
        }
    }

    /// <summary>
    /// A quick timer to constantly reduce the time used on the rock slider system. Constantly increases/decreases when you are pressing the button.
    /// </summary>
    void ReduceStoneTime()
    {
        //Only happens if you are already collecting.
        if(m_stoning)
        {
            //Constantly reducing the time of importance based on this variable.
            if(m_timeTaken > 0)
            {
                // m_timeTaken is the 0.2s window for the next press. It is clamped to 0 so the
                // equality checks below can match. The bar shows (m_timeTaken + (m_stoneCurrent -
                // 1) * 0.2) / (0.2 * m_stoneLimitInput). With a limit of 5, 3 presses and 0.1s
                // left, that is 0.5.
                m_timeTaken -= Time.deltaTime;
                if(m_timeTaken < 0)
                {
                    m_timeTaken = 0;
                }
            }

            //Commands removal of slider.
            if(m_stoneCurrent == 0 && m_stoneAddReq == 0 && m_timeTaken == 0)
            {
                // Reached only once decay has taken both counters to 0 and one more 0.2s window
                // has lapsed. An abandoned node then respawns elsewhere with no further stone.
                m_playerController.RemoveStoneSlider();
                m_stoning = false;
                GameState.game.RController.ResourceDestroyed(1, m_player); //commands the respawn mechanic
            }
            else
            {
                //Command of actual bar (m_stoneAddReq to the limit, m_stoneCurrent to 0.2f (value))
                m_playerController.SetStoneValue((m_timeTaken + ((m_stoneCurrent - 1) * 0.2f)) / (0.2f * m_stoneLimitInput));
            }

            //Instant destruction of slider movement if condition is not met.
            if (m_timeTaken == 0)
            {
                // Each missed window undoes one press. Once presses drain to 0, stones already
                // counted toward m_stoneAddReq are forgotten, which restarts the node's quota.
                m_timeTaken = 0.2f;
                if(m_stoneCurrent > 0)
                    m_stoneCurrent--;
                if (m_stoneCurrent == 0)
                    m_stoneAddReq = 0;
            }
        }
    }

    /// <summary>
    /// All the necessary actions for collecting wood.
    /// </summary>
    /// <param name="_isPressed"></param>
    private void WorkWood(bool _isPressed)
    {
        // This only advances while touching wood, because WorkWood is called from case 2 alone.
        m_woodTimer += Time.deltaTime;

        // Progress is sent before the limit check, so on the final frame the value can exceed 1.
        // Letting the timer run out still grants 1 wood.
        m_playerController.SetWoodValue(m_woodTimer / m_woodTimeLimit);

        //Checks if the timer is still going (max timer is ONE. if its less than on, you are still currently collecting wood)
        if (m_woodTimer < m_woodTimeLimit)
        {
            //While the button is pressed.
            if(_isPressed)
            {
                // With a 2s limit, a press at 1.0s gives progress 0.5 and 4 wood, and a press at
                // 0.3s gives 0.15 and 1 wood.
                float woodProgress = m_woodTimer / m_woodTimeLimit;

                //Check the current timer point: the outer fifths give 1, the next fifths give 2, the middle fifth gives 4
                if((woodProgress >= 0 && woodProgress <= 0.2) || (woodProgress > 0.8 && woodProgress <= 1))
                {
                    m_playerController.IncreaseWood(1);
                    GameState.game.SoundController.CollectWood(); //sound
                }
                if((woodProgress > 0.2 && woodProgress <= 0.4) || (woodProgress > 0.6 && woodProgress <= 0.8))
                {
                    m_playerController.IncreaseWood(2);
                    GameState.game.SoundController.CollectWood(); //sound
                }
                if(woodProgress > 0.4 && woodProgress <= 0.6)
                {
                    m_playerController.IncreaseWood(4);
                    GameState.game.SoundController.CollectWood(); //sound
                }

                //Destroy interactability and slider. then command a countdown (during this countdown the player will not be allowed to press anything, and must be released)
                m_wooding = false;
                // This stays true so the still-held button cannot start a harvest on the respawned
                // node. It must be released first.
                m_woodPressed = true;
                GameState.game.RController.ResourceDestroyed(2, m_player);
                m_playerController.RemoveWoodSlider();
            }
        }
        else
        {
            //Timer ran out, reset and command the respawn mechanic
            m_playerController.IncreaseWood(1);
            GameState.game.RController.ResourceDestroyed(2, m_player);
            m_wooding = false;
            m_playerController.RemoveWoodSlider();
        }
    }

    /// <summary>
    /// All the necessary actions for collecting water.
    /// </summary>
    /// <param name="_isPressed"></param>
    private void WorkWater(bool _isPressed)
    {
        //While button is down
        if (_isPressed)
        {
            // Fill time accumulates only while held, and the hold is scored by EndWater on
            // release.
            m_waterTimer += Time.deltaTime;

            //Until 100% is met
            if (m_waterTimer < m_waterTimeLimit)
            {
                m_playerController.SetWaterValue(m_waterTimer / m_waterTimeLimit);
            }
            else
            {
                m_playerController.SetWaterValue(1);
            }

            //Constantly checks for a 50% wrong action point
            if (m_waterTimer > m_waterTimeLimit * 1.5)
            {
                // Holding past 1.5 times the limit ends collection automatically with 1 water,
                // e.g. past 3s for a 2s limit.
                EndWater(m_waterTimer);
            }
        }
        //When the button is not held
        else
        {
            //Filling had started, end the collection
            if (m_waterTimer > 0)
            {
                // Any fill followed by a release ends collection, so the bar cannot be topped up
                // by a second hold.
                EndWater(m_waterTimer);
            }
            else //Decrease the expiry timer towards 0
            {
                // This counts down only before the first hold. Reaching 0 respawns the node with
                // nothing gained.
                m_waterExpire -= Time.deltaTime;
                if (m_waterExpire <= 0)
                {
                    //Reset water bar, destroy resource, reset Player resource mechanic
                    m_playerController.RemoveWaterSlider();
                    m_watering = false;
                    GameState.game.RController.ResourceDestroyed(3, m_player);
                }
            }
            m_playerController.SetWaterValue(0);
        }
    }

    /// <summary>
    /// Ends the water collection prematurely, dependent on the timer.
    /// </summary>
    private void EndWater(float _timer)
    {
        //Different results based on how early you press the button.
        float action = m_waterTimeLimit - _timer;

        // action is the time left short of the limit, and a negative value means overfilled. With
        // a 4s limit, releasing at 3.5s leaves 0.5 (< 1) for 3 water. Releasing at 2.8s leaves 1.2
        // (< 1.33) for 2. Releasing at 2s, or overfilling, gives 1.
        if (action < 0)
        {
            m_playerController.IncreaseWater(1);
            GameState.game.SoundController.CollectWater(); //sound
        }
        else if (action < m_waterTimeLimit / 4f)
        {
            m_playerController.IncreaseWater(3);
            GameState.game.SoundController.CollectWater(); //sound
        }
        else if (action < m_waterTimeLimit / 3f)
        {
            m_playerController.IncreaseWater(2);
            GameState.game.SoundController.CollectWater(); //sound
        }
        else
        {
            m_playerController.IncreaseWater(1);
            GameState.game.SoundController.CollectWater(); //sound
        }

        // Every outcome gives at least 1 water and respawns the node.
        m_watering = false;
        m_playerController.RemoveWaterSlider();
        GameState.game.RController.ResourceDestroyed(3, m_player);
    }
}
