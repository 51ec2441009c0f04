/*
 * Forwards values to a Slider on this object and each frame colours its fill by where the value
 * falls. The middle band is perfect, the bands on either side are ok, and the outer ones are bad.
 */
using UnityEngine;
using UnityEngine.UI;

public class WoodTimer : MonoBehaviour {

    private Slider m_slider;
    private Image m_fill;

    private Color m_perfectColor;
    private Color m_okColor;
    private Color m_badColor;

	// Use this for initialization
	void Start () 
    {
        m_badColor = new Color(0.92156863f, 0.10980392f, 0.09803922f);
        m_okColor = new Color(0.98039216f, 0.8901961f, 0.078431375f);
        m_perfectColor = new Color(0.28627452f, 0.98039216f, 0.078431375f);

        m_slider = gameObject.GetComponent<Slider>();

        m_fill = transform.FindChild("Fill Area/Fill").GetComponentInChildren<Image>();
    }
	
	// Update is called once per frame
	void Update () 
    {

        /* Red. */
        if (((m_slider.value >= 0.0f) && (m_slider.value <= 0.2))
            || ((m_slider.value > 0.8) && (m_slider.value <= 1.0)))
        {
            // Update assumes Start found both the Slider and the fill. For example, 0.5 turns the
            // fill perfect and 0.7 turns it ok. A value outside 0 to 1 matches no band and leaves
            // the colour as it was.
            m_fill.color = m_badColor;
        }

        /* Yellow. */
        if (((m_slider.value > 0.2) && (m_slider.value <= 0.4))
            || ((m_slider.value > 0.6) && (m_slider.value <= 0.8)))
        {
            m_fill.color = m_okColor;
        }

        /* Green. */
        if ((m_slider.value > 0.4) && (m_slider.value <= 0.6))
        {
            m_fill.color = m_perfectColor;
        }

	}

    public void SetValue(float _value)
    {
        if (m_slider != null)
        {
            m_slider.value = _value;
        }
    }
}
