// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): the controls keep
// the values the game sets and reads; nothing is drawn. Clicks are the host's calls to the game's handlers.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public struct ColorBlock
    {
        public Color normalColor;
        public Color disabledColor;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public ColorBlock colors = new ColorBlock { normalColor = Color.white, disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f) };
    }

    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        /// <summary>
        /// Setting isOn only stores it; unlike Unity's Toggle, no value-changed event runs.
        /// </summary>
        public bool isOn;
    }

    public class Dropdown : Selectable
    {
        public int value;
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class Slider : Selectable
    {
        public float minValue;
        public float maxValue = 1;
        float current;

        /// <summary>
        /// The value is clamped as in Unity, but setting it fires no change event, and there is no
        /// whole-number rounding.
        /// </summary>
        public float value
        {
            get { return current; }
            set { current = System.Math.Clamp(value, minValue, maxValue); }
        }
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition;
        public Vector2 velocity;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
