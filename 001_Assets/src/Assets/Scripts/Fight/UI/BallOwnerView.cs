/*
 * Shows a marker above the head of the ball holder. Init loads the marker once under the nick
 * layer, adds this component hidden and caches its Image. SetPlayer then picks a sprite for the
 * hero, a teammate or an opponent and shows the marker, and LateUpdate keeps it over the head each
 * frame while it is active.
 */
using Assets.Scripts.Core.Res;
using Assets.Scripts.Core.UI;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Player;
using UnityEngine.UI;
using UnityEngine;

namespace Assets.Scripts.Fight.UI
{
    public class BallOwnerView : SingletonMonoBehavior<BallOwnerView>
    {
        private const string AtlasName = "match.atlas";

        private const string MarkBallSelf = "MarkBallSelf";

        private const string MarkBallMate = "MarkBallMate";

        private const string MarkBall = "MarkBall";

        /// <summary>
        /// World offset added above the head point.
        /// </summary>
        public Vector3 offset = new Vector3(0, 0.55f, 0);

        PlayerController m_Player;

        Image m_Image;

        public void SetPlayer(PlayerController player)
        {
            m_Player = player;
            // A null player hides the marker. Since LateUpdate runs only while the object is
            // active, the null player is then never read.
            if (player == null)
            {
                Hide();
                return;
            }
            // Positions the marker before it is shown, so the first visible frame is already at
            // the head. The team comparison assumes the hero exists.
            LateUpdate();
            var heroPlayer = MatchManager.Instance.hero;
            if (player == heroPlayer)
            {
                SpriteManager.Instance.SetSprite(m_Image, AtlasName, MarkBallSelf);
            }
            else if (player.logicPlayer.GetTeamSide() == heroPlayer.logicPlayer.GetTeamSide())
            {
                SpriteManager.Instance.SetSprite(m_Image, AtlasName, MarkBallMate);
            }
            else
            {
                SpriteManager.Instance.SetSprite(m_Image, AtlasName, MarkBall);
            }

            Show();
            base.gameObject.transform.name = string.Format("BallOwner:{0}", m_Player.PlayerInfo.nick_name);
        }

        void LateUpdate()
        {
            transform.position = m_Player.headTransform.position + offset;
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }

        public void Hide()
        {
            base.gameObject.SetActive(false);
        }

        void Show()
        {
            base.gameObject.SetActive(true);
        }

        public static void Init()
        {
            // Skipped when an instance already exists. The prefab keeps its local layout because
            // worldPositionStays is false, and it is reset to unit scale at the parent's origin.
            if (SingletonMonoBehavior<BallOwnerView>.Instance == null)
            {
                ResManager.Instance.Load("UI/FightUI/BallOwner.assetbundle", ResItemType.AssetList,
                    delegate (ResLoadItem resItem)
                    {
                        var view = (GameObject)GameObject.Instantiate(resItem.assetArr[0]);
                        view.transform.SetParent(UiManager.nickLayer.transform, false);
                        view.transform.localScale = Vector3.one;
                        view.transform.localPosition = Vector3.zero;
                        var ball = view.AddComponent<BallOwnerView>();
                        ball.Hide();
                        ball.m_Image = view.GetComponent<Image>();
                    });
            }
        }
    }
}
