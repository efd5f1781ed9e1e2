// Stand-in for Unity's UI (UnityEngine.UI): graphics, selectables and layout components hold state
// and raise the events that the scripts listen to; nothing is drawn or laid out.
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        public Color color { get { return m_Color; } set { m_Color = value; } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private float m_FillAmount = 1;
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] private string m_Text = "";
        public string text { get { return m_Text; } set { m_Text = value; } }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        [SerializeField] private bool m_Interactable = true;
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        public virtual void Select() { EventSystem.current?.SetSelectedGameObject(gameObject); }

        /// <summary>The active selectable below this one that lies most directly and closely in that direction.</summary>
        public Selectable FindSelectableOnDown()
        {
            // Unlike Unity's, this ignores navigation modes and explicit links and measures
            // between transform positions, not rect edges. A candidate scores its downward
            // distance over its squared distance, so one 5 units straight below (5/25 = 0.2) beats
            // one 4 below and 3 aside (4/25 = 0.16).
            Vector3 down = new Vector3(0, -1, 0);
            return Object.FindObjectsOfType(typeof(Selectable)).Cast<Selectable>()
                .Where(s => s != this && s.isActiveAndEnabled && s.interactable)
                .Select(s => new { s, v = s.transform.position - transform.position })
                .Where(p => Vector3.Dot(down, p.v) > 0)
                .OrderByDescending(p => Vector3.Dot(down, p.v) / p.v.sqrMagnitude)
                .Select(p => p.s).FirstOrDefault();
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] private float m_Value;
        public float minValue = 0, maxValue = 1;
        public SliderEvent onValueChanged = new SliderEvent();

        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == m_Value) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable, IPointerClickHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public int characterLimit;
        public ContentType contentType;

        public void OnPointerClick(PointerEventData eventData) { Select(); }
    }

    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution = new Vector2(800, 600);
        public float matchWidthOrHeight;
        public float scaleFactor { get; private set; } = 1;

        /// <summary>
        /// Always scales with the screen size and only stores the result; Unity's CanvasScaler does
        /// this only in Scale With Screen Size mode, which is not its default, and applies the
        /// factor to the Canvas.
        /// </summary>
        protected virtual void Update() { HandleScaleWithScreenSize(); }

        /// <summary>Scales by the screen's size against referenceResolution, matching width or height on a log scale.</summary>
        protected virtual void HandleScaleWithScreenSize()
        {
            float logWidth = (float)Math.Log(Screen.width / referenceResolution.x, 2);
            float logHeight = (float)Math.Log(Screen.height / referenceResolution.y, 2);
            scaleFactor = Mathf.Pow(2, Mathf.Lerp(logWidth, logHeight, matchWidthOrHeight));
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour
    {
        protected RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize = new Vector2(100, 100);
    }

    [RequireComponent(typeof(RectTransform))]
    public class AspectRatioFitter : UIBehaviour
    {
        public enum AspectMode { None, WidthControlsHeight, HeightControlsWidth, FitInParent, EnvelopeParent }
        public AspectMode aspectMode;
        public float aspectRatio = 1;
    }
}
