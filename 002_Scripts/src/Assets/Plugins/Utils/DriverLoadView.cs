/*
 * Caches the bar, its label and the background once in Awake; UpdateProgress and SetBgTex only
 * write to those cached components, so they rely on Awake having run.
 */
using UnityEngine;
using UnityEngine.UI;
using Plugins.Utils;

namespace Assets.Plugins.Utils
{
    /// <summary>
    /// Binds the Panel_Loading prefab: background "Bg" (RawImage), bar "Progress" (Slider) and its
    /// label "Progress/Text".
    /// </summary>
    public class DriverLoadView : MonoBehaviour
    {
        private RawImage m_Bg;
        private Slider m_Progress;
        private Text m_ProgressText;

        void Awake()
        {
            m_Bg = transform.Find("Bg").GetComponent<RawImage>();
            m_Progress = transform.Find("Progress").GetComponent<Slider>();
            m_ProgressText = transform.Find("Progress/Text").GetComponent<Text>();
        }

        public void UpdateProgress(float percent)
        {
            // percent runs from 0 to 100: 45.7 sets the slider to 0.457 and the label to "45%",
            // since the int cast truncates.
            m_Progress.value = percent / 100f;
            m_ProgressText.text = string.Format("{0}%", (int)percent);
            SimpleLogger.instance.Info("loading progress " + percent);
        }

        public void SetBgTex(Texture2D tex)
        {
            m_Bg.texture = tex;
        }
    }
}
