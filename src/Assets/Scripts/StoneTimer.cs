/*
 * Forwards values to a Slider on the same object and keeps its fill at one fixed colour, the same
 * value WoodTimer uses for its middle band. SetValue is ignored until Start has found the Slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoneTimer : MonoBehaviour {

    private Slider m_slider;
    private Image m_fill;

    private Color m_perfectColor;

	// Use this for initialization
	void Start () 
    {
        m_perfectColor = new Color(0.28627452f, 0.98039216f, 0.078431375f);

        m_slider = gameObject.GetComponent<Slider>();

        m_fill = transform.FindChild("Fill Area/Fill").GetComponentInChildren<Image>();

        m_fill.color = m_perfectColor;
    }
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void SetValue(float _value)
    {
        if (m_slider != null)
        {
            m_slider.value = _value;
        }
    }
}
