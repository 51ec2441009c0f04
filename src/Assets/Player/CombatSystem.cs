/*
 * Handles one player's combat abilities, reading the input set chosen by SetPlayer each time
 * SC_Update runs. A press starts one ability and loads m_playerTime with that ability's duration.
 * While the timer counts down no new input is read, and when it drops below zero it is cleared and
 * ResetAbility undoes the effect recorded in m_currentAttack. Abilities 0 to 3 work only after
 * AddAbility has unlocked them, while the basic attack (4) is always available. AddAbility codes 4
 * to 6 instead raise the multipliers that CalculateAbilities turns into stats.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombatSystem : MonoBehaviour
{
    Transform m_playerTransform;

    PlayerController m_playerController;

    PlayerMovement m_playerMovement;


    int m_player;

    /// <summary>
    /// The ability whose effect ResetAbility undoes when the timer expires.
    /// </summary>
    int m_currentAttack;

    float m_attackPower;
    float m_health;
    float m_defense;
    float m_attackDefaultPower;
    
    /// <summary>
    /// Multipliers raised by AddAbility that take effect only when CalculateAbilities runs.
    /// </summary>
    int m_attackInc = 1;
    int m_healthInc = 1;
    int m_defenseInc = 1;

    float m_attackBuffRate = 1.75f;

    /// <summary>
    /// Unlocked ability ids 0 to 3; adding the same id twice stores it twice.
    /// </summary>
    List<int> m_abilities = new List<int>();

    [SerializeField] float m_attackInput;
    [SerializeField] float m_fireInput;
    [SerializeField] float m_shieldInput;
    [SerializeField] float m_speedInput;
    [SerializeField] float m_buffInput;
    /// <summary>
    /// Remaining time of the active ability; exactly 0 means no ability is running and input is
    /// read.
    /// </summary>
    float m_playerTime;

    [SerializeField] GameObject m_firePower;

    GameObject m_attackPart;

	// Use this for initialization
	void Start ()
    {
        m_playerTime = 0.0f;

        m_playerTransform = gameObject.GetComponent<Transform>();

        m_attackPart = transform.FindChild("Attack").gameObject;

        // Keeps the child attack hitbox from colliding with this player's own collider.
        Physics2D.IgnoreCollision(m_attackPart.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());

    }

    /// <summary>
    /// Must run before the fire or speed abilities are used, since those call the controller and
    /// the movement object it returns.
    /// </summary>
    public void SetController( PlayerController _controller)
    {
        m_playerController = _controller;
        Debug.Log("yes");
        m_playerMovement = m_playerController.GetPlayerMovement();
    }

    public void SC_Start()
    {
        
    }
	
	// Update is called once per frame
	public void SC_Update ()
    {
        Combat();	
	}

    public void CalculateAbilities()
    {
        // Each stat is 1 times its multiplier, so after AddAbility(4) has been called twice,
        // m_health becomes 3.
        m_attackPower = 1 * m_attackInc;
        m_health = 1 * m_healthInc;
        m_defense = 1 * m_defenseInc;
    }

    public void AddAbility(int _ability)
    {
        switch(_ability)
        {
            case 0:
                {
                    m_abilities.Add(0);
                }
                break;
            case 1:
                {
                    m_abilities.Add(1);
                }
                break;
            case 2:
                {
                    m_abilities.Add(2);
                }
                break;
            case 3:
                {
                    m_abilities.Add(3);
                }
                break;
            case 4:
                {
                    m_healthInc += 1;
                }
                break;
            case 5:
                {
                    m_attackInc += 1;
                }
                break;
            case 6:
                {
                    m_defenseInc += 1;
                }
                break;
        }
    }

    public bool CheckAbility(int _index)
    {
        if (m_abilities.IndexOf(_index) != -1)
            return true;

        return false;
    }

    public void SetPlayer(int _player)
    {
        m_player = _player;
    }

    void Combat()
    {
        // Players 1 and 2 read separate controller inputs; any other value reads none, so nothing
        // happens until SetPlayer is called with 1 or 2.
        switch (m_player)
        {
            case 1:
                {
                    CheckPlayer1Combat();
                }
                break;
            case 2:
                {
                    CheckPlayer2Combat();
                }
                break;
            default: break;
        }
    }
    void CheckPlayer1Combat()
    {
        // The triggers, bumpers and A button are checked in a fixed order, so if several are held
        // in one frame only the first match starts.
        if (m_playerTime == 0.0f)
        {
            if (GameState.game.IController.GetLT())
            {
                PerformAbility(0);
            }
            else if (GameState.game.IController.GetRT())
            {
                PerformAbility(1);
            }
            else if (GameState.game.IController.GetLB())
            {
                PerformAbility(2);
            }
            else if (GameState.game.IController.GetRB())
            {
                PerformAbility(3);
            }
            else if (GameState.game.IController.GetA())
            {
                Debug.Log("yes1");
                PerformAbility(4);
            }
        }
        else
        {
            m_playerTime -= Time.deltaTime;
            // Clamping to exactly 0 matters because the input check above compares against 0.0f
            // exactly.
            if (m_playerTime < 0.0f)
            {
                m_playerTime = 0.0f;
                ResetAbility();
            }
        } 
    }
    void CheckPlayer2Combat()
    {
        if (m_playerTime == 0.0f)
        {
            if (GameState.game.IController.GetLT2())
            {
                PerformAbility(0);
            }
            else if (GameState.game.IController.GetRT2())
            {
                PerformAbility(1);
            }
            else if (GameState.game.IController.GetLB2())
            {
                PerformAbility(2);
            }
            else if (GameState.game.IController.GetRB2())
            {
                PerformAbility(3);
            }
            else if (GameState.game.IController.GetA2())
            {
                PerformAbility(4);
            }
        }
        else
        {
            m_playerTime -= Time.deltaTime;
            if (m_playerTime < 0.0f)
            {
                m_playerTime = 0.0f;
                ResetAbility();
            }
        }  
    }

    void PerformAbility( int _ability)
    {
        // m_currentAttack is set even when the ability is locked; the timer then stays 0, so no
        // reset follows and input is read again on the next frame.
        if (m_playerTime == 0.0f)
        {
            m_currentAttack = _ability;
            switch (_ability)
            {
                case 0:
                    {
                        if (m_abilities.IndexOf(0) != -1)
                        {
                            // A serialized duration of 0 leaves the timer at 0, so ResetAbility is
                            // not called for that use.
                            m_playerTime = m_fireInput;
                            m_playerController.StartFireEmission();
                        }
                    }
                    break;
                case 1:
                    {
                        if (m_abilities.IndexOf(1) != -1)
                        {
                            // Ability 1 only starts the timer, and its case in ResetAbility does
                            // nothing.
                            m_playerTime = m_shieldInput;
                        }
                    }
                    break;
                case 2:
                    {
                        if (m_abilities.IndexOf(2) != -1)
                        {
                            m_playerMovement.SetSpeed(7);
                            m_playerTime = m_speedInput;
                        }
                    }
                    break;
                case 3:
                    {
                        if (m_abilities.IndexOf(3) != -1)
                        {
                            // Saves the unbuffed power so the reset can restore it: a power of 2
                            // becomes 3.5 for the buff duration and then returns to 2.
                            m_attackDefaultPower = m_attackPower;
                            m_attackPower *= m_attackBuffRate;
                            m_playerTime = m_buffInput;
                        }
                    }
                    break;
                case 4:
                    {
                        Debug.Log("yes2");
                        // The attack hitbox stays active until the timer expires and case 4 of
                        // ResetAbility hides it.
                        m_attackPart.SetActive(true);
                        m_playerTime = m_attackInput;
                    }
                    break;
                default: break;
            }
        }
    }

    void ResetAbility()
    {
        switch (m_currentAttack)
        {
            case 0:
                {
                    m_playerController.StopFireEmission();
                }
                break;
            case 1:
                {
                    
                }
                break;
            case 2:
                {
                    m_playerMovement.ResetSpeed();
                }
                break;
            case 3:
                {
                    m_attackPower = m_attackDefaultPower;
                }
                break;
            case 4:
                {
                    m_attackPart.SetActive(false);
                }
                break;
            default: break;
        }
    }

    void PerformAttack()
    {

    }

    void PerformFire()
    {

    }

    void PerformShield()
    {

    }
    void OnCollisionEnter2D( Collision2D _collision)
    {
        if (_collision.collider)
        {
            // Collisions are told apart by the other collider's tag; neither branch changes any
            // state.
            switch (_collision.collider.tag)
            {
                case "Attack":
                    {
                        
                    }
                    break;
                default:
                    {

                    }
                    break;
            }
        }
    }
}
