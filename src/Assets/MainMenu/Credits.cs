using UnityEngine;
using UnityEngine.UI;
public class Credits : MonoBehaviour
{
    public Sprite Normal;
    public Sprite Hover;
    public GameObject CreditsCanvas;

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
        //show or hide the credits
        CreditsCanvas.SetActive(!CreditsCanvas.activeSelf);
    }
}
