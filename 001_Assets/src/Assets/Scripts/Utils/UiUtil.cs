/*
 * Helpers for UI scenes: finding components under a parent by path, mapping a player's world
 * position onto the UI camera, loading models, and placing a 3D player model inside the UI.
 * AddPlayerToUI reads the hero config first. It sets the shader, layer and canvas depth in a load
 * callback, so the model is ready only when onLoad runs.
 */
using System;
using Assets.Scripts.Core;
using Assets.Scripts.Core.Config;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Fight;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.UI;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Utils
{
    [LuaCallCSharp(GenFlag.No)]
    public static class UiUtil
    {
        public static Component GetChildCompBy(string compType, GameObject parent, string path)
        {
            // Transform.Find takes a slash-separated path relative to parent, so a missing child
            // gives null rather than an exception. The component is then looked up by its type
            // name.
            Transform trans = parent.transform.Find(path);
            if (trans != null)
            {
                return trans.GetComponent(compType);
            }
            return null;
        }

        /**
	     *  	根据父节点查找节点
	     */
        public static T GetChildComp<T>(GameObject parent, string path) where T : Component
        {
            Transform trans = parent.transform.Find(path);
            if (trans != null)
            {
                return trans.GetComponent<T>();
            }
            return null;
        }

        public static Vector3 GetUiPos(PlayerController player, Vector3 offset)
        {
            // The game camera turns the world point into viewport coordinates, and the UI camera
            // turns those back into a world point, so the result lines up on screen. The viewport
            // z, a distance from the game camera, is reused as the distance from the UI camera.
            Vector3 vect = MainControl.Instance.gameCamera.WorldToViewportPoint(player.Position + offset);
            vect = MainControl.Instance.uiCamera.ViewportToWorldPoint(vect);
            return vect;
        }

        public static void AddModel(GameObject parent, string path, Action onComplete = null)
        {
            ResManager.Instance.Load(path, ResItemType.AssetList, (ResLoadItem resItem) =>
            {
                // Only the first asset of the loaded list is instantiated, and setting parent
                // keeps its world position.
                GameObject modelGameObject = (GameObject)UnityEngine.Object.Instantiate(resItem.assetArr[0]);
                modelGameObject.transform.parent = parent.transform;
            });
        }


        public static void AddPlayerToUI(int heroId, GameObject parent,Vector3 pos,Vector3 scale,Vector3 euler,Action<UiPlayerController> onLoad = null)
        {
            var playerConf = ConfigManager.Instance.GetConfig<Conf.PlayerConf>(heroId);
            
            UiPlayerController.Create(playerConf.model_name,(controller) =>
            {
                GameObject playerGameObject = controller.gameObject;
                Util.ChangeShader(playerGameObject, Util.UiModelShaderName);
                playerGameObject.name = playerConf.user_name;
                playerGameObject.transform.parent = parent.transform;
                playerGameObject.transform.localPosition = pos;
                playerGameObject.transform.localScale = scale;
                // Rotation is set in world space, while position and scale are local to the
                // parent.
                playerGameObject.transform.rotation = Quaternion.Euler(euler);
                SetLayer(playerGameObject, "UI");
                var canvasDepth = playerGameObject.AddComponent<CanvasDepth>();
                canvasDepth.order = 301;
                canvasDepth.UpdateDepth();
                // onLoad is cleared after its first call, so it runs at most once even if the
                // create callback fires again.
                if (onLoad != null)
                {
                    onLoad(controller);
                    onLoad = null;
                }
            });
        }

        public static void SetLayer(GameObject gameObj, string layer)
        {
            // LayerMask.NameToLayer gives -1 when no layer has that name. The recursion below
            // applies the same layer to every descendant.
            gameObj.layer = LayerMask.NameToLayer(layer);
            for (int i = 0; i < gameObj.transform.childCount; i++)
            {
                SetLayer(gameObj.transform.GetChild(i).gameObject, layer);
            }
        }
        public static Component AddComponent(GameObject gameObj, string compName)
        {
            Component component = null;
            // Type.GetType needs an assembly-qualified name for types outside the calling assembly
            // and mscorlib. When the lookup fails, nothing is added and null is returned.
            Type t = Type.GetType(compName);
            if (t != null)
            {
                component = gameObj.AddComponent(t);
            }
            return component;
        }

    }
}
