/*
 * Keeps a ground marker under one player, turned toward the basket and tinted green or red each
 * frame. Show binds it to the hero's markPlayer and runs one Update before activating it, so the
 * first visible frame already has the right place, facing and color. Hide only deactivates it.
 */
using UnityEngine;
using Assets.Scripts.Fight;
using Assets.Scripts.Utils;
using Assets.Scripts.Fight.Match;

namespace Assets.Scripts.Fight.Player
{
    /// <summary>
    /// 抢断干扰区域
    /// </summary>
    public class PlayerDisturbAreaController : MonoBehaviour
    {
        Material m_Material;

        PlayerController m_Player;

        public static bool hasInit = false;

        /// <summary>
        /// FollowTarget runs first because LookAtBasket measures from the marker's current
        /// position.
        /// </summary>
        void Update()
        {
            FollowTarget();
            LookAtBasket();
            CheckColor();
        }

        void FollowTarget()
        {
            if(m_Player != null)
            {
                this.transform.position = Util.Yzero(m_Player.transform.position);
            }
        }

        public void SetPlayer(PlayerController player)
        {
            m_Player = player;
            this.transform.position = Util.Yzero(player.transform.position);
            this.transform.localScale = Vector3.one;
        }

        void OnDestroy() {

        }


        /// <summary>
        /// With no hero or no bound player, the last color set stays.
        /// </summary>
        void CheckColor()
        {
            if(MatchManager.Instance.hero != null && m_Player != null)
            {
                if(Util.IsInDefenceArea(m_Player, MatchManager.Instance.hero))
                {
                    SetColor(Color.green);
                }
                else
                {
                    SetColor(Color.red);
                }
            }
        }


        /// <summary>
        /// Yaw is 90 minus the unsigned angle between world +X and the vector to the basket. For
        /// example, a basket straight along +X gives angle 0 and yaw 90, which points local +Z
        /// along +X. A basket straight along +Z gives angle 90 and yaw 0.
        /// </summary>
        void LookAtBasket()
        {
            var vec1 = Field.FieldConst.BasketNetGroundCenter - this.transform.position;
            var ang1 = Vector3.Angle(new Vector3(1, 0, 0), vec1);
            this.transform.eulerAngles = new Vector3(0, 90 - ang1, 0);
            return;
        }

        /// <summary>
        /// The material is looked up once from the child named Area and then cached.
        /// Renderer.material gives this renderer its own instance, so tinting does not touch other
        /// renderers. Alpha is forced to 0.55 whatever color is passed.
        /// </summary>
        void SetColor(Color color)
        {
            if (m_Material == null)
            {
                m_Material = this.gameObject.transform.FindChild("Area").GetComponent<MeshRenderer>().material;
            }

            color.a = 0.55f;
            m_Material.color = color;
        }

        public void Show()
        {
            SetPlayer(MatchManager.Instance.hero.markPlayer);
            Update();

            if (this.gameObject != null)
                this.gameObject.SetActive(true);
        }

        public void Hide()
        {
            if (this.gameObject != null)
                this.gameObject.SetActive(false);
        }
    }
}
