/*
 * Draws a player's power bar that follows the player. SetPlayer subscribes UpdatePower to the
 * player's power-change event. Each event sets the slider to power divided by maxPower and swaps
 * between red and blue sprites at 5000. The sprites are read once in Awake from hidden children
 * under backup. Destroy must be used instead of a plain object destroy so the event subscription
 * is removed.
 */
using System;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Core.UI;
using Assets.Scripts.Fight.Player;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Fight.UI
{
    public class PlayerPowerView : MonoBehaviour
    {
        private PlayerController m_Player;
        public Slider slider;
        /// <summary>
        /// Images whose sprites are swapped between the red and blue sets.
        /// </summary>
        private Image m_ForgroundImage;
        private Image m_BackgroundImage;

        //颜色切换素材
        private Sprite m_RedForgroundSprite;
        private Sprite m_RedBackgroundSprite;
        private Sprite m_BlueForgroundSprite;
        private Sprite m_BlueBackgroundSprite;

        public Vector3 offset = new Vector3(0, 0, -1.2f);

        private void Awake()
        {
            slider = GetComponent<Slider>();
            // Starts full until the first power event arrives.
            slider.value = 1;
            // Requires children named forground and background, plus four backup images; if one is
            // missing, FindChild returns null and GetComponent throws.
            m_ForgroundImage = gameObject.transform.FindChild("forground").GetComponent<Image>();
            m_BackgroundImage = gameObject.transform.FindChild("background").GetComponent<Image>();
            m_RedForgroundSprite = gameObject.transform.FindChild("backup/redforground").GetComponent<Image>().sprite;
            m_RedBackgroundSprite = gameObject.transform.FindChild("backup/redbackground").GetComponent<Image>().sprite;
            m_BlueForgroundSprite = gameObject.transform.FindChild("backup/blueforground").GetComponent<Image>().sprite;
            m_BlueBackgroundSprite = gameObject.transform.FindChild("backup/bluebackground").GetComponent<Image>().sprite;
        }

        public void SetPlayer(PlayerController player)
        {
            m_Player = player;
            // The bar updates only from this event, so it stays full until the first power change
            // after SetPlayer.
            m_Player.logicPlayer.onPowerChangeEvt += UpdatePower;
            transform.name = string.Format("PlayerPower: {0}", m_Player.PlayerInfo.nick_name);
        }

        public void UpdatePower(int power)
        {
            // The cast avoids integer division: power 3000 with maxPower 10000 gives 0.3, and the
            // bar turns red because 3000 is below 5000.
            slider.value = (float)power / m_Player.logicPlayer.maxPower;
            //小于5000显示红色，否则显示蓝色
            if (power < 5000)
            {
                m_ForgroundImage.sprite = m_RedForgroundSprite;
                m_BackgroundImage.sprite = m_RedBackgroundSprite;
            }
            else
            {
                m_ForgroundImage.sprite = m_BlueForgroundSprite;
                m_BackgroundImage.sprite = m_BlueBackgroundSprite;
            }
        }

        private void LateUpdate()
        {
            transform.position = m_Player.floorObj.transform.position + offset;
        }

        public void Destroy()
        {
            // Unsubscribes before destroying so the player's event no longer calls into a
            // destroyed view; without SetPlayer there is nothing to unsubscribe.
            if (m_Player != null)
            {
                m_Player.logicPlayer.onPowerChangeEvt -= UpdatePower;
                m_Player = null;
            }
            Destroy(gameObject);
        }

        public void Hide()
        {
            // Deactivates the whole object, which also stops LateUpdate from repositioning it
            // until Show.
            gameObject.SetActive(false);
        }
        public void Show()
        {
            gameObject.SetActive(true);
        }

        public static void Create(Action<PlayerPowerView> onLoadComplete)
        {
            const string powerBarPath = "UI/FightUI/PlayerPowerBar.assetbundle";
            SingletonMonoBehavior<ResManager>.Instance.Load(powerBarPath, ResItemType.AssetList, resItem =>
            {
                GameObject go = (GameObject)Instantiate(resItem.assetArr[0]);
                go.transform.SetParent(UiManager.nickLayer.transform, false);
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                PlayerPowerView playerPowerView = go.AddComponent<PlayerPowerView>();
                if (onLoadComplete != null)
                {
                    onLoadComplete(playerPowerView);
                }
            }, null);
        }
    }
}
