using UnityEngine;
using System.Collections.Generic;

public class Resource_wood : MonoBehaviour {


    public float m_speed = 1;
    private bool m_moving;
    private string m_currentCollider;
    private Collider2D m_collider;
    public int m_woodResources;
    public GameObject Gauge_hand;
    List<Collider2D> m_ignoredColliders =new List<Collider2D>(); //Colliders are stored so that we know which collider's we have 
    //already ignored.

    // Use this for initialization
    void Start ()
    {
        m_moving = true;
        
        m_collider = gameObject.GetComponent<Collider2D>();
    }
	
	// Update is called once per frame
	void Update ()
    {

        if (m_moving)
        {
            //Move the gauge hand foward at a constant speed
            transform.Translate(Vector2.right * m_speed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.Space))
        {
            //stop the gauge hand when the space key is pressed down
            m_moving = false;
        }

        if (!m_moving)
        {
            //NOTE: Each time you run this script you will need to change the names you are checking
            //in order for this to work!

            //Check player contact of colliders. Note: This method will have to be adjusted to check additional colliders (example: edges)
            Debug.Log(m_currentCollider);
            if (m_currentCollider == "Gauge_early" || m_currentCollider == "Gauge_late")
            {
                m_woodResources += 1;
                Debug.Log(m_woodResources);
                QuitGauge();
            }
            if (m_currentCollider == "Gauge_medium" || m_currentCollider == "Gauge_medium2")
            {
                m_woodResources += 2;
                Debug.Log(m_woodResources);
                QuitGauge();
            }
            if (m_currentCollider == "Gauge_perfect")
            {
                m_woodResources += 3;
                Debug.Log(m_woodResources);
                QuitGauge();
            }
        }


    }

    public void ResetHand()
    {
    }

    void OnCollisionEnter2D(Collision2D _gaugecollide)
    {
        if(_gaugecollide.collider)
        {
            //To find names in the scene, go to hierarchy -> find player collider -> check its name -> replace as needed in the if statements
            m_currentCollider = _gaugecollide.gameObject.name;

            Physics2D.IgnoreCollision(m_collider, _gaugecollide.collider);
            m_ignoredColliders.Add(_gaugecollide.collider);

            if (m_currentCollider == "Gauge_over")
            {
                Debug.Log("Get shrekt son");
                QuitGauge();
            }
        }
    }

    public bool IsMoving()
    {
        return m_moving;
    }
    public string ChosenPosition()
    {
        return m_currentCollider;
    }

    void QuitGauge()
    {
        Destroy(Gauge_hand);
    }
}
