/*
 * Shows a player's nickname that follows the player each frame. Create loads the name-bar prefab
 * under the nickname layer and hands back the view. The caller must call SetPlayer next, because
 * LateUpdate positions the label from m_Player's floor object plus offset.
 */
using System;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Core.UI;
using Assets.Scripts.Fight.Player;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Fight.UI
{
    public class PlayerNameView : MonoBehaviour
    {
        private PlayerController m_Player;
        public Text nameTxt;
        /// <summary>
        /// World-space offset added to the player's floor object each frame.
        /// </summary>
        public Vector3 offset = new Vector3(0, 0.15f, -0.9f);

        private void Awake()
        {
            nameTxt = GetComponent<Text>();
        }

        public void SetPlayer(PlayerController player)
        {
            m_Player = player;
            if (m_Player.logicPlayer.IsHero())
            {
                // The hero's own name is wrapped in rich-text colour tags so it stands out.
                nameTxt.text = string.Format("<color=#ffff00>{0}</color>", m_Player.PlayerInfo.nick_name);
            }
            else
            {
                nameTxt.text = m_Player.PlayerInfo.nick_name;
            }
            // Renames the GameObject after the player so it can be told apart in the hierarchy.
            transform.name = string.Format("PlayerName:{0}", m_Player.PlayerInfo.nick_name);
        }

        private void LateUpdate()
        {
            transform.position = m_Player.floorObj.transform.position + offset;
        }

        public void Destroy()
        {
            // Resolves to the static Object.Destroy, removing the whole label object.
            Destroy(gameObject);
        }

        public void Show()
        {
            // Show and Hide toggle only the Text component, so the object keeps following the
            // player while hidden.
            nameTxt.enabled = true;
        }

        public void Hide()
        {
            nameTxt.enabled = false;
        }

        public static void Create(Action<PlayerNameView> onLoadComplete)
        {
            const string nameBarPath = "UI/FightUI/PlayerNameBar.assetbundle";
            SingletonMonoBehavior<ResManager>.Instance.Load(nameBarPath , ResItemType.AssetList, resItem =>
            {
                GameObject go = (GameObject)Instantiate(resItem.assetArr[0]);
                go.transform.SetParent(UiManager.nickLayer.transform, false);
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                PlayerNameView playerNameView = go.AddComponent<PlayerNameView>();
                if (onLoadComplete != null)
                {
                    onLoadComplete(playerNameView);
                }
            }, null);
        }
    }
}
