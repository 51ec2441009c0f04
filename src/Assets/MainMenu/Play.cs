using UnityEngine;
using UnityEngine.UI;
public class Play : MonoBehaviour 
{

    public Sprite Normal;
    public Sprite Hover;

    private SpriteRenderer sr;
	// Use this for initialization
	void Start ()
    {
        sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    void OnMouseEnter()
    {
        sr.sprite = Hover;
    }

    void OnMouseExit()
    {
        sr.sprite = Normal;
    }

    void OnMouseDown()
    {
        //load next level
        Application.LoadLevel("Game_Final");
    }
}
