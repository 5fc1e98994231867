/*
 * Turns Unity EventSystem pointer, selection and drag events on a GameObject into delegate calls,
 * so C# or Lua code can bind handlers through Get without writing a component. Each override calls
 * its delegate only when one is set and passes the receiving GameObject. These overrides do not
 * call the EventTrigger base, so entries in its inspector list are not run for these events.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Core.Singleton;
using Assets.Scripts.Manager;
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;


namespace Assets.Scripts.Core.UI
{
    [LuaCallCSharp]
    public class EventTriggerListener:EventTrigger
    {
        /// <summary>
        /// Marked so xLua can generate adapters and Lua functions can be assigned to these
        /// delegates.
        /// </summary>
        [CSharpCallLua]
        public delegate void VoidDelegate(GameObject go);

        [CSharpCallLua]
        public delegate void BoolDelegate(GameObject go,bool isValue);
        [CSharpCallLua]
        public delegate void DragDelegate(GameObject go,Vector2 pos);

        /// <summary>
        /// Plain delegate fields: assigning one replaces the previous handler, and += adds another.
        /// </summary>
        public VoidDelegate onClick;//点击
        public VoidDelegate onDown;//按下
        public VoidDelegate onEnter;//进入
        public VoidDelegate onExit;//退出
        /// <summary>
        /// Called with true on enter and false on exit, in each case after onEnter or onExit.
        /// </summary>
        public BoolDelegate onHover;//悬停
        public VoidDelegate onSelected;//选择
        public VoidDelegate onUp;//抬起
        public VoidDelegate onUpdateSelect;//更新选择  
        /// <summary>
        /// The drag delegates receive the pointer's screen position from PointerEventData.position.
        /// </summary>
        public DragDelegate onBeginDrag; //开始拖拽
        public DragDelegate onDrag; //拖拽中
        public DragDelegate onEndDrag; //拖拽结束

        /// <summary>
        /// 获取事件监听
        /// </summary>
        /// <param name="go"></param>
        /// <returns></returns>
        public static EventTriggerListener Get(GameObject go)
        {
            // Reuses an existing listener, so repeated Get calls on one object share the same
            // handler fields.
            var listener = go.GetComponent<EventTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<EventTriggerListener>();
            }
            return listener;
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null)
            {
                onClick(gameObject);
                // The click sound plays only when an onClick handler is set, and only after it has
                // run. AudioManager.Instance must be set by then.
                SingletonMonoBehavior<AudioManager>.Instance.PlayUiSound(AudioConfig.clickButton);
            }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            if (onDown != null)
            {
                onDown(gameObject);
            }
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            if (onEnter != null)
            {
                onEnter(gameObject);
            }
            if (onHover != null)
            {
                onHover(gameObject, true);
            }
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            if (onExit != null)
            {
                onExit(gameObject);
            }
            if (onHover != null)
            {
                onHover(gameObject, false);
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            if (onUp != null)
            {
                onUp(gameObject);
            }
        }

        public override void OnSelect(BaseEventData eventData)
        {
            if (onSelected != null)
            {
                onSelected(gameObject);
            }
        }

        /// <summary>
        /// The EventSystem calls this every frame while the object is selected.
        /// </summary>
        public override void OnUpdateSelected(BaseEventData eventData)
        {
            if (onUpdateSelect != null)
            {
                onUpdateSelect(gameObject);
            }
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            if (onBeginDrag != null)
            {
                onBeginDrag(gameObject,eventData.position);
            }
        }

        public override void OnDrag(PointerEventData eventData)
        {
            if (onDrag != null)
            {
                onDrag(gameObject,eventData.position);
            }
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            if (onEndDrag != null)
            {
                onEndDrag(gameObject,eventData.position);
            }
        }

    }

}
