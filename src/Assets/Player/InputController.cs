using UnityEngine;
using System.Collections.Generic;
public class InputController : MonoBehaviour
{
    /*first pad*/
    private float m_horizontal, m_vertical;
    private float m_aimHorizontal, m_aimVertical;
    private float m_triggerL, m_triggerR;

    /*second pad*/
    private float m_horizontal2, m_vertical2;
    private float m_aimHorizontal2, m_aimVertical2;
    private float m_triggerL2, m_triggerR2;

    /*buttons*/
    private List<bool> m_buttons = new List<bool>();
    private List<bool> m_buttons2 = new List<bool>();


	// Use this for initialization
	void Start ()
    {
        //first player
        m_buttons.Add(false);//A
        m_buttons.Add(false);//B
        m_buttons.Add(false);//LB
        m_buttons.Add(false);//RB
        m_buttons.Add(false);//LT
        m_buttons.Add(false);//RT

        //second player
        m_buttons2.Add(false);//A
        m_buttons2.Add(false);//B
        m_buttons2.Add(false);//LB
        m_buttons2.Add(false);//RB
        m_buttons2.Add(false);//LT
        m_buttons2.Add(false);//RT

    }
	
	// Update is called once per frame
	void Update () 
    {
        /*First pad*/
        //gets the movement horizontally and vertically
        m_horizontal = Input.GetAxis("C-Horizontal");
        m_vertical   = Input.GetAxis("C-Vertical");
        //gets the direction input horizontaly and verticaly
        m_aimHorizontal = Input.GetAxis("C-AimHorizontal");
        m_aimVertical = Input.GetAxis("C-AimVertical");
        //gets the trigger input for the left and right
        m_triggerL = Input.GetAxis("C-TriggerL");
        m_triggerR = Input.GetAxis("C-TriggerR");

        /*Second pad*/
        //gets the movement horizontally and vertically
        m_horizontal2 = Input.GetAxis("C-Horizontal2");
        m_vertical2 = Input.GetAxis("C-Vertical2");
        //gets the direction input horizontaly and verticaly
        m_aimHorizontal2 = Input.GetAxis("C-AimHorizontal2");
        m_aimVertical2 = Input.GetAxis("C-AimVertical2");
        //gets the trigger input for the left and right
        m_triggerL2 = Input.GetAxis("C-TriggerL2");
        m_triggerR2 = Input.GetAxis("C-TriggerR2");

        /*get button input1*/
        //A
        m_buttons[0] = Input.GetKey(KeyCode.Joystick1Button0);
        //B
        m_buttons[1] = Input.GetKey(KeyCode.Joystick1Button1);
        //LB
        m_buttons[2] = Input.GetKey(KeyCode.Joystick1Button4);
        //RB
        m_buttons[3] = Input.GetKey(KeyCode.Joystick1Button5);

        //LT
        if (Input.GetAxis("C-TriggerL") > 0)
        {
            m_buttons[4] = true;
        }
        else
        {
            m_buttons[4] = false;
        }
        //RT
        if (Input.GetAxis("C-TriggerR") > 0)
        {
            m_buttons[5] = true;
        }
        else
        {
            m_buttons[5] = false;
        }

        /*get button input2*/
        //A
        m_buttons2[0] = Input.GetKey(KeyCode.Joystick2Button0);
        //B
        m_buttons2[1] = Input.GetKey(KeyCode.Joystick2Button1);
        //LB
        m_buttons2[2] = Input.GetKey(KeyCode.Joystick2Button4);
        //RB
        m_buttons2[3] = Input.GetKey(KeyCode.Joystick2Button5);

        //LT
        if (Input.GetAxis("C-TriggerL2") > 0)
        {
            m_buttons2[4] = true;
        }
        else
        {
            m_buttons2[4] = false;
        }
        //RT
        if (Input.GetAxis("C-TriggerR2") > 0)
        {
            m_buttons2[5] = true;
        }
        else
        {
            m_buttons2[5] = false;
        }
	}

    /*first pad methods*/
    //horizontal movement
    public float GetHorizontal()
    {
        return m_horizontal;
    }
    //verticle movement
    public float GetVertical()
    {
        return m_vertical;
    }
    //direction horizontaly
    public float GetAimHorizontal()
    {
        return m_aimHorizontal;
    }
    //direction verticaly
    public float GetAimVertical()
    {
        return m_aimVertical;
    }
    //A button boolean
    public bool GetA()
    {
        return m_buttons[0];
    }
    public bool GetB()
    {
        return m_buttons[1];
    }
    public bool GetLB()
    {
        return m_buttons[2];
    }
    public bool GetRB()
    {
        return m_buttons[3];
    }
    public bool GetLT()
    {
        return m_buttons[4];
    }
    public bool GetRT()
    {
        return m_buttons[5];
    }
    public float GetLTVal()
    {
        return m_triggerL;
    }
    public float GetRTVal()
    {
        return m_triggerR;
    }

    /*second pad methods*/
    //horizontal movement
    public float GetHorizontal2()
    {
        return m_horizontal2;
    }
    //verticle movement
    public float GetVertical2()
    {
        return m_vertical2;
    }
    //direction horizontaly
    public float GetAimHorizontal2()
    {
        return m_aimHorizontal2;
    }
    //direction verticaly
    public float GetAimVertical2()
    {
        return m_aimVertical2;
    }
    //A button boolean
    public bool GetA2()
    {
        return m_buttons2[0];
    }
    public bool GetB2()
    {
        return m_buttons2[1];
    }
    public bool GetLB2()
    {
        return m_buttons2[2];
    }
    public bool GetRB2()
    {
        return m_buttons2[3];
    }
    public bool GetLT2()
    {
        return m_buttons2[4];
    }
    public bool GetRT2()
    {
        return m_buttons2[5];
    }
    public float GetLTVal2()
    {
        return m_triggerL2;
    }

    public float GetRTVal2()
    {
        return m_triggerR2;
    }
}
