/*
 * Applies a sorting order and sorting layer when UpdateDepth is called. For UI objects it does
 * this through an overriding Canvas on this GameObject. Otherwise it sets them on every Renderer
 * under it, inactive ones included.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace Assets.Scripts.UI
{
    [LuaCallCSharp(GenFlag.No)]
    public class CanvasDepth : MonoBehaviour
    {
        public int order = 0;
        public bool isUI = false;
        public string sortingLayerName = "MiddleLayer";
        public bool isClip = false;
        
        public CanvasDepth()
        {
        }

        public void UpdateDepth()
        {
            
            if (isUI)
            {
                Canvas c = gameObject.GetComponent<Canvas>();
                if (null == c)
                {
                    // A newly added Canvas also gets a GraphicRaycaster so its UI still receives
                    // pointer events; an existing Canvas is used as it is.
                    c = gameObject.AddComponent<Canvas>();
                    gameObject.AddComponent<GraphicRaycaster>();
                }
                // overrideSorting lets this nested Canvas use its own order and layer instead of
                // its parent's.
                c.overrideSorting = true;
                c.sortingOrder = order;
                c.sortingLayerName = sortingLayerName;
            }
            else
            {
                // Passing true includes inactive children, so renderers that are enabled later
                // already carry the order.
                Renderer[] rArr = GetComponentsInChildren<Renderer>(true);
                for (int i = 0; i < rArr.Length; ++i)
                {
                    rArr[i].sortingOrder = order;
                    rArr[i].sortingLayerName = sortingLayerName;
                }
            }

		}
    }
}
