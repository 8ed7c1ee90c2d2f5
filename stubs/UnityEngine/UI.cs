// Stand-in for the Unity engine (not Unity's code): the UI components, UnityEvent and the pointer
// events, as the game's scripts use them. Nothing is drawn; the host prints what is on screen.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
        public float lineSpacing = 1f;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    /// <summary>
    /// Changing value raises no event here, whereas Unity's Slider invokes onValueChanged when its
    /// value changes.
    /// </summary>
    public class Slider : MonoBehaviour
    {
        float min, max = 1, current;
        public float minValue { get => min; set { min = value; this.value = current; } }
        public float maxValue { get => max; set { max = value; this.value = current; } }
        /// <summary>Held within minValue..maxValue, as Unity does.</summary>
        public float value { get => current; set => current = Mathf.Clamp(value, min, max); }
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>Listeners whose object has been destroyed are skipped, as in Unity.</summary>
    public abstract class UnityEventBase<T> where T : Delegate
    {
        readonly List<T> listeners = new List<T>();
        public void AddListener(T call) => listeners.Add(call);
        public void RemoveListener(T call) => listeners.Remove(call);
        protected void Each(Action<T> call)
        {
            foreach (var l in listeners.ToArray())
                if (!(l.Target is Object o) || o) call(l);
        }
    }

    public class UnityEvent : UnityEventBase<UnityAction>
    {
        public void Invoke() => Each(l => l());
    }

    public class UnityEvent<T0> : UnityEventBase<UnityAction<T0>>
    {
        public void Invoke(T0 arg0) => Each(l => l(arg0));
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public int pixelDragThreshold = 10;
    }

    public class PointerEventData
    {
        public Vector2 position;
        /// <summary>
        /// The EventSystem argument is dropped here, whereas Unity's event data stores it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}
