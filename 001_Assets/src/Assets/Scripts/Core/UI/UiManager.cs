/*
 * Finds the UI canvas and layer objects once in Awake and exposes them as static fields, then
 * shows or hides registered views by name. BaseView parents its panels to uiLayer, so this
 * component must have run Awake before any panel finishes loading.
 */
using System.Collections.Generic;
using Assets.Scripts.Core.Singleton;
using UnityEngine;

namespace Assets.Scripts.Core.UI
{
    public class UiManager : SingletonMonoBehavior<UiManager> {

        public const string Name = "UiManager";
        public static GameObject downUiLayer;
        public static GameObject uiLayer;
        public static GameObject upUiLayer;
        public static GameObject nickLayer;

        public static GameObject uiCanvas;
        public static GameObject sceneUiCanvas;
        public List<BaseView> viewList;
        protected override void Awake()
        {
            base.Awake();
            // GameObject.Find matches active objects only, and a missing canvas makes the scale
            // copy below throw.
            uiCanvas = GameObject.Find("UIRoot/UICanvas");
            sceneUiCanvas = GameObject.Find("UIRoot/SceneUICanvas");

            // Gives the scene canvas the same scale as the UI canvas.
            var scale = uiCanvas.transform.localScale;
            sceneUiCanvas.transform.localScale = scale;

            downUiLayer = GameObject.Find("UIRoot/UICanvas/LowLayer");
            uiLayer = GameObject.Find("UIRoot/UICanvas/MiddleLayer");
            upUiLayer = GameObject.Find("UIRoot/UICanvas/HighLayer");
            nickLayer = GameObject.Find("UIRoot/SceneUICanvas/NickLayer");
        }

        /// <summary>
        /// Unknown names are ignored. viewList is not filled in this class and must be set before
        /// this is called.
        /// </summary>
        public void ShowView(string viewName)
        {
            var view = GetView(viewName);
            if (view != null)
            {
                view.Show();
            }
        }

        public void HideView(string viewName)
        {
            var view = GetView(viewName);
            if (view != null)
            {
                view.Hide();
            }
        }

        /// <summary>
        /// Linear search; the first view with a matching name wins.
        /// </summary>
        private BaseView GetView(string viewName)
        {
            for (var i = 0; i < viewList.Count; i++)
            {
                if (viewList[i].name == viewName)
                {
                    return viewList[i];
                }
            }
            return null;
        }

        
    }
}
