// Stand-in for UnityEngine.EventSystems: event data, the handler interfaces, EventTrigger, and the
// EventSystem with a host entry (SendPointer) that delivers one pointer event to a GameObject named by
// path, as a raycast hit on it would: the event goes to the nearest object, from the target up through
// its parents, that has an enabled handler for it, and to every such handler on that object.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }

    public class BaseEventData
    {
        /// <summary>
        /// The eventSystem argument is ignored here, while Unity keeps it so that the event data
        /// can reach its event system and current selection.
        /// </summary>
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    // The inspector entry list of the real component is not modelled: the virtual methods are the
    // hooks subclasses override.
    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler,
        IPointerUpHandler, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, ISelectHandler,
        IUpdateSelectedHandler
    {
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnUpdateSelected(BaseEventData eventData) { }
    }

    public class EventSystem : UIBehaviour
    {
        static Vector2 s_PressPosition;
        static Vector2 s_LastPosition;
        static GameObject s_Pressed;

        // Host entry. kind: "down", "up", "click", "tap" (down, up, click), "enter", "exit", "begindrag",
        // "drag", "enddrag", "select", "updateselected". position is in screen pixels. Returns false when
        // no active GameObject has that path.
        public static bool SendPointer(string path, string kind, Vector2 position)
        {
            GameObject target = GameObject.Find(path);
            if (target == null || !target.activeInHierarchy)
            {
                return false;
            }
            PointerEventData data = new PointerEventData(null);
            data.position = position;
            data.delta = position - s_LastPosition;
            s_LastPosition = position;
            switch (kind.ToLowerInvariant())
            {
                case "down":
                    Press(target, data);
                    break;
                case "up":
                    Release(target, data);
                    break;
                case "click":
                    Click(target, data);
                    break;
                case "tap":
                    Press(target, data);
                    Release(target, data);
                    Click(target, data);
                    break;
                case "enter":
                    Execute<IPointerEnterHandler>(target, h => h.OnPointerEnter(data));
                    break;
                case "exit":
                    Execute<IPointerExitHandler>(target, h => h.OnPointerExit(data));
                    break;
                case "begindrag":
                    data.pressPosition = s_PressPosition;
                    Execute<IBeginDragHandler>(target, h => h.OnBeginDrag(data));
                    break;
                case "drag":
                    data.pressPosition = s_PressPosition;
                    Execute<IDragHandler>(target, h => h.OnDrag(data));
                    break;
                case "enddrag":
                    data.pressPosition = s_PressPosition;
                    Execute<IEndDragHandler>(target, h => h.OnEndDrag(data));
                    break;
                case "select":
                    Execute<ISelectHandler>(target, h => h.OnSelect(data));
                    break;
                case "updateselected":
                    Execute<IUpdateSelectedHandler>(target, h => h.OnUpdateSelected(data));
                    break;
                default:
                    throw new ArgumentException("unknown pointer event kind: " + kind);
            }
            return true;
        }

        static void Press(GameObject target, PointerEventData data)
        {
            s_PressPosition = data.position;
            data.pressPosition = data.position;
            // When no object up the hierarchy handles down, s_Pressed becomes null here; Unity
            // then takes the nearest object with a click handler as the pressed object.
            s_Pressed = Execute<IPointerDownHandler>(target, h => h.OnPointerDown(data));
        }

        static void Release(GameObject target, PointerEventData data)
        {
            data.pressPosition = s_PressPosition;
            GameObject upTarget = s_Pressed != null ? s_Pressed : target;
            Execute<IPointerUpHandler>(upTarget, h => h.OnPointerUp(data));
        }

        static void Click(GameObject target, PointerEventData data)
        {
            data.pressPosition = s_PressPosition;
            // Click goes to the nearest click handler above the given target, whatever got the
            // down; Unity sends a click only to the pressed object, and only when the release
            // lands on that same object.
            Execute<IPointerClickHandler>(target, h => h.OnPointerClick(data));
            s_Pressed = null;
        }

        // Runs the handlers of the nearest object (target or a parent) that has any; returns that object.
        static GameObject Execute<T>(GameObject target, Action<T> call) where T : class, IEventSystemHandler
        {
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                List<T> handlers = new List<T>();
                foreach (Component c in t.gameObject.GetComponents<Component>())
                {
                    Behaviour b = c as Behaviour;
                    if (c is T && (b == null || b.isActiveAndEnabled))
                    {
                        handlers.Add((T)(object)c);
                    }
                }
                if (handlers.Count == 0)
                {
                    continue;
                }
                foreach (T h in handlers)
                {
                    call(h);
                }
                return t.gameObject;
            }
            return null;
        }
    }
}
