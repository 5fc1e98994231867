/*
 * Downloads an announcement text from a fixed URL in a coroutine. It stores a checksum of that
 * text in PlayerPrefs under "Announce". ShowAnnounce opens the Lua "AnnounceView" at most once per
 * run, and the content it sets comes from the "notice" entry of the game-first data, not from the
 * downloaded text.
 */
namespace Assets.Scripts.Manager
{
    using Assets.Plugins.Scripts;
    using Assets.Scripts.Utils;
    using System.Collections;
    using UnityEngine;

    public class AnnounceManager : Singleton<AnnounceManager>
    {
        private string m_LastAnnounceCode;
        private string m_CurAnnounceCode;
        private const string Url = "http://cdn.example//cdn//CN//beta//android_cn//game_first.txt";
        private bool m_HasShowAnnounce;
        public string content;

        public void GetAnnounce()
        {
            CoroutineUtil.StartMonoCoroutine(this.RequestServerInfo(Url));
        }

        public void SaveAnnounce(string announce)
        {
            this.m_CurAnnounceCode = this.GetSaveCode(announce);
            this.ParseAnnounce(announce);
            PlayerPrefs.SetString("Announce", this.m_CurAnnounceCode);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// The code is the sum of the text's UTF-16 code units as decimal text, so it ignores
        /// order. For example, "AB" and "BA" both give 65 + 66 = "131". Very long texts can wrap
        /// the int.
        /// </summary>
        private string GetSaveCode(string text)
        {
            int code = 0;
            for (int i = 0; i < text.Length; i++)
            {
                code += text[i];
            }
            return code.ToString();
        }

        private void ParseAnnounce(string announce)
        {
        }

        public void ShowAnnounce()
        {
            // The flag is never cleared, so later calls in the same run do nothing.
            if (!this.m_HasShowAnnounce)
            {
                this.m_HasShowAnnounce = true;
                this.content = DriverGlobal.gameFirstData["notice"].ToString();
                SingletonMonoBehavior<LuaManager>.Instance.ShowUi("AnnounceView");
            }
        }

        private IEnumerator RequestServerInfo(string url)
        {
            WWW www = new WWW(url);
            yield return www;
            // Only a response with no error is logged and passed to SaveAnnounce.
            if (www.error == null)
            {
                string text = www.text;
                Log.ErrorSimple("announce info:" + text, new object[0]);
                this.SaveAnnounce(text);
                www.Dispose();
            }
        }
    }
}
