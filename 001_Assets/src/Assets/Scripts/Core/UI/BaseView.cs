/*
 * Wraps one UI panel prefab in a small state machine. The first Show loads the prefab under "UI/"
 * through ResManager and instantiates it under UiManager.uiLayer; later Shows just reactivate it.
 * ParseGo runs once per instantiated object, before the first OnShow, and subclasses override
 * ParseGo, OnShow and OnHide.
 */
using Assets.Scripts.Core.Res;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Core.UI
{
    public class BaseView {
        public enum ViewState
        {
            None,
            Loading,
            Show,
            Hide,
            Destroy,
        }
        private readonly string m_Path;
        private ViewState m_State;
        public GameObject go;
        public string name;
        public BaseView(string name,string path)
        {
            this.name = name;
            m_Path = path;
            m_State = ViewState.None;
        }
        public void Show()
        {
            if (m_State != ViewState.Show)
            {
                if (go!=null)
                {
                    go.SetActive(true);
                    m_State = ViewState.Show;
                    this.OnShow();
                }
                else if (m_State != ViewState.Loading)
                {
                    // The Loading state stops a second Show from issuing another request while one
                    // is pending.
                    m_State = ViewState.Loading;
                    ResManager.Instance.Load(string.Format("UI/{0}",this.m_Path),ResItemType.AssetList, OnLoadPanelRes);
                }
            }
        }

        private void OnLoadPanelRes(ResLoadItem resItem)
        {
            // Drops the result if Hide or Destroy ran during loading. A later Show then requests
            // the path again, and ResManager answers it from cache.
            if (m_State != ViewState.Loading || go != null)
            {
                return;
            }
            m_State = BaseView.ViewState.Show;
            go = Object.Instantiate(resItem.assetArr[0]) as GameObject;
            // worldPositionStays false keeps the prefab's local layout relative to the layer.
            go.transform.SetParent(UiManager.uiLayer.transform,false);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;

            this.ParseGo();
            this.OnShow();   
        }
        protected virtual void ParseGo()
        {
            
        }

        protected virtual void OnShow()
        {
               
        }

        protected virtual void OnHide()
        {
            
        }

        public void Hide()
        {
            // From None or Loading this only changes the state and calls OnHide; the object is
            // deactivated only when it was shown.
            if (m_State != ViewState.Hide)
            {
                if (m_State == ViewState.Show)
                {
                    go.SetActive(false);
                }
                m_State = ViewState.Hide;
                this.OnHide();
            }
        }

        public void Destroy()
        {
            // Not final: a Show afterwards finds no object and loads the panel again.
            if (m_State != ViewState.Destroy)
            {
                if (go != null)
                {
                    Object.Destroy(go);
                }
                go = null;
                m_State = ViewState.Destroy;
            }
        }

        public bool IsOpen()
        {
            return m_State == BaseView.ViewState.Show;
        }

    }
}
