// Stand-in for the Unity engine: the UI components that the scripts use (UnityEngine.UI).
// ToString (host side) is what the host prints of a component.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);

        public override string ToString()
        {
            return "text \"" + text + "\" colour " + color;
        }
    }

    public class Slider : Behaviour
    {
        [SerializeField] float m_value;

        //kept between 0 and 1
        public float value
        {
            get { return m_value; }
            set { m_value = Math.Clamp(value, 0.0f, 1.0f); }
        }

        public override string ToString()
        {
            return "slider " + m_value.ToString("0.00");
        }
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);

        public override string ToString()
        {
            return "colour " + color;
        }
    }
}
