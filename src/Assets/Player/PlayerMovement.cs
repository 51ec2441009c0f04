using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	//Variables for the animation, input and speed
	private Animator m_animation;
	private InputController m_controller;
    /// <summary>
    /// Copied from m_speed in SC_Start, so a SetSpeed call made before then becomes the value
    /// ResetSpeed restores.
    /// </summary>
    private float m_speedDefault;

    /// <summary>
    /// Only 1 or 2 read input. Any other value keeps movement and aim at their last values, which
    /// are zero after SC_Start.
    /// </summary>
    [SerializeField]
    private int m_player;

	/// <summary>
	/// Speed is in world units per second: a full input of 1 at speed 4 moves 4 units each second.
	/// </summary>
	[SerializeField]
	private float m_speed = 4.0f;

	[SerializeField]
	private float m_horizontal;
    private float m_horizontaldir;
    private float m_verticledir;
	[SerializeField]
	private float m_verticle;

    private float m_walktime;

	private Transform m_transform;

    //scene manager separator
    public void SC_Start()
    {
        //sets the objects animator to the m_animation
        m_animation = this.gameObject.GetComponent<Animator>();
        //sets the m_transform to the objects transform
        m_transform = this.transform;
        //makes sure the horizontal and verticle variables start at 0
        m_horizontal = 0;
        m_verticle = 0;
        m_horizontaldir = 0;
        m_verticledir = 0;
        //grab the controller from the game state
        m_controller = GameState.game.IController;
        //sets the default speed
        m_speedDefault = m_speed;
    }

    //scene manager separator
    public void SC_Update()
    {
        //quits the application when the escape key is pressed
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.Quit();
        }

        //selects the movement based on the input
        switch (m_player)
        {
            // Player 2 reads the second set of axes from the same shared controller.
            case 1:
                //set the horizontal, verticle and direction variables respectively
                m_horizontal = GameState.game.IController.GetHorizontal();
                m_verticle = GameState.game.IController.GetVertical();
                m_horizontaldir = GameState.game.IController.GetAimHorizontal();
                m_verticledir = GameState.game.IController.GetAimVertical();
                break;
            case 2:
                //set the horizontal, verticle and direction 2 variables respectively
                m_horizontal = GameState.game.IController.GetHorizontal2();
                m_verticle = GameState.game.IController.GetVertical2();
                m_horizontaldir = GameState.game.IController.GetAimHorizontal2();
                m_verticledir = GameState.game.IController.GetAimVertical2();
                break;
            default:
                break;
        }
        //move the object in the direction given times the movement speed
        m_transform.Translate(new Vector3(m_horizontal, -m_verticle, 0) * m_speed * Time.deltaTime, Space.World);
        //plays the walking sound at intervals while the player is moving
        if (m_horizontal != 0 || m_verticle != 0)
        {
            // Plays the footstep sound at most once per half second of movement. The timer keeps
            // growing while idle, so the first step after stopping plays at once.
            if (m_walktime > 0.5f)
            {
                GameState.game.SoundController.Walking();
                m_walktime = 0;
            }
        }
       

        //checks if the direction given isnt actually 0
        if (m_horizontaldir > 0 || m_horizontaldir < 0 || m_verticledir > 0 || m_verticledir < 0)
        {
            //if it isnt it sets the rotation of the model
            m_transform.eulerAngles = new Vector3(0, 0, -1 * (Mathf.Atan2(m_verticledir, m_horizontaldir) * 180 / Mathf.PI) - 90);
            //then sets the animation state
            m_animation.SetInteger("MovementType", 3);
        }
        else
        {
            //if not sets the animation state to the idle state
            m_animation.SetInteger("MovementType", 1);
        }

        // The timer advances every frame after the check, whether the player is moving or not.
        m_walktime += Time.deltaTime;
    }

    //sets player which is used in a switch statement for the SC_Update()
    public void SetPlayer(int _player)
    {
        m_player = _player;
    }

    //sets the speed of the player during movement
    public void SetSpeed(int _value)
    {
        // The int parameter means only whole-number speeds can be set this way.
        m_speed = _value;
    }

    //resets the speed of the player during movement
    public void ResetSpeed()
    {
        m_speed = m_speedDefault;
    }
	
}
