/*
 * Each test gets its own server and persistent folder path; the folder is only made by a run or by
 * the test. Read opens files in that folder, so tests passing m_Persistent can inspect
 * PlayerPrefs, the log and the apm file afterwards. The --sdk and --sdk-version arguments drive
 * the SDK boot path. Cdn resolves the CDN host to the local port, and --data points at an edited
 * data copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The SDK path, the announcement, local data and the log, with the server stand-in up.</summary>
    public class RemainingTests : IDisposable
    {
        private const string Login = "waitfor [Lua] ShowUI LoginView\nclick UIRoot/UICanvas/MiddleLayer/Panel_Login(Clone)/BtnLogin\n";
        private const string Cdn = "--host cdn.example=127.0.0.1:18080";
        private readonly Process m_Server = Runner.StartServer();
        /// <summary>
        /// Dispose stops the server but leaves this folder in place.
        /// </summary>
        private readonly string m_Persistent = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Runner.Stop(m_Server);
        }

        private string Read(string name)
        {
            return File.ReadAllText(Path.Combine(m_Persistent, name));
        }

        [Fact]
        public void VersionCheckRetriesThroughDialogsThenInReviewBoots()
        {
            // One "confirm ok" for each of the four dialogs, for versions 1 to 4; version 8 comes
            // last.
            string confirms = string.Concat(Enumerable.Repeat("waitfor [SDK] confirm\nconfirm ok\n", 4));
            string output = Runner.RunStart(confirms + "waitfor 下载game_first\nget Driver.InReview", null, "--sdk --sdk-version 1,2,3,4,8");
            int i = 0;
            // Each search starts where the previous match was found, so the codes must appear in
            // this order.
            foreach (string code in new[] { "(1101)", "(1102)", "(1103)", "(1104)", "status: OnInReview", "Driver.InReview = True" })
                i = Runner.Find(output, code, i);
        }

        [Fact]
        public void CancelledUpdateExitsAndForcedUpdateStopsTheBoot()
        {
            // Version 5 exits at once; version 3 exits when its dialog is cancelled.
            Runner.Find(Runner.RunStart("waitfor [SDK] exit", null, "--sdk --sdk-version 5"), "[SDK] exit");
            Runner.Find(Runner.RunStart("waitfor [SDK] confirm\nconfirm cancel\nwaitfor [SDK] exit", null, "--sdk --sdk-version 3"), "[SDK] exit");
            // Version 6 stops at this text, and the game_first download never starts within the
            // three seconds.
            string output = Runner.RunStart("waitfor 正在下载游戏安装包\nwait 3", null, "--sdk --sdk-version 6");
            Assert.DoesNotContain("下载game_first", output);
        }

        [Fact]
        public void SdkLoginConnectsAndTheAccountSurvivesARestart()
        {
            // The first SDK login fails as cancelled, and the retry logs in as alice.
            string output = Runner.RunStart("waitfor [SDK] login screen\nsdkloginfail cancelled\nsdklogin alice\n"
                + "waitfor [Lua] ShowUI MainUIView\nscreen", m_Persistent, "--sdk");
            Runner.Find(output, "RoleName text=\"alice\"", Runner.Find(output, "--- screen ---"));
            Assert.Contains("code:2002", Read("apm/apm.txt"));
            // A second run on the same folder, without --sdk, must show the remembered account.
            output = Runner.RunStart("waitfor [Lua] ShowUI LoginView\nscreen", m_Persistent);
            Runner.Find(output, "Account/Text text=\"alice\"");
        }

        [Fact]
        public void AnnouncementDownloadsAndShowsTheNotice()
        {
            string output = Runner.RunStart(Login + "waitfor [Lua] ShowUI AnnounceView\nspeed 1\nwait 2\nscreen\n"
                + "click UIRoot/UICanvas/HighLayer/Panel_Announce(Clone)/Close/Text", m_Persistent, Cdn);
            Runner.Find(output, "Content text=\"Welcome to the local server.\"", Runner.Find(output, "--- screen ---"));
            Runner.Find(output, "[Lua] HideUI AnnounceView");
            string text = File.ReadAllText(Path.Combine(Runner.Root, "stubs/Server/cdn/cdn/CN/beta/android_cn/game_first.txt"));
            // The stored value is the sum of the notice's character codes; for example, "ab" gives
            // 97 + 98 = 195.
            Assert.Contains("Announce\t" + text.Sum(c => (int)c), Read("PlayerPrefs.txt"));
            // At the default level, Info lines from Socket reach the log.
            Assert.Contains("[Info] [Socket]", Read("log/log_Android.txt"));
        }

        [Fact]
        public void LogKeepsGameXmlsLevelAndBlockedTags()
        {
            string data = Runner.CopyData();
            string xml = Path.Combine(data, "StreamingAssets/config/game.assetbundle/game.xml");
            // Raises logLevel from 2 to 3 and blocks the tag Other in the copy's game.xml.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("logLevel=\"2\"", "logLevel=\"3\"").Replace("blockTag=\"\"", "blockTag=\"Other\""));
            Runner.RunStart(Login + "waitfor [Lua] ShowUI AnnounceView\nwait 2", m_Persistent, Cdn + " --data " + data);
            string log = Read("log/log_Android.txt");
            Assert.Contains("[Warning] [Socket]", log);
            // Warnings still appear, but neither Info lines nor the announce info text may remain.
            Assert.DoesNotContain("[Info]", log);
            Assert.DoesNotContain("announce info", log);
            // Filtering the log must not stop the announcement from being stored.
            Assert.Contains("Announce", Read("PlayerPrefs.txt"));
        }

        [Fact]
        public void WithoutALogFileTheGameStillLogsIn()
        {
            // A file stands where the log folder goes, so the log file can't be made.
            Directory.CreateDirectory(m_Persistent);
            // A plain file named "log" blocks the log folder.
            File.WriteAllText(Path.Combine(m_Persistent, "log"), string.Empty);
            string output = Runner.RunStart(Login + "waitfor [Lua] login ok", m_Persistent);
            Runner.Find(output, "[Lua] login ok");
        }

        [Fact]
        public void HeroSelectSetsTheMainHeroAndShowsItsModel()
        {
            // The model holder is the first child of the third panel on the middle layer (login, main menu, heroes).
            string model = "get Assets.Scripts.Core.UI.UiManager.uiLayer.transform.m_Children[2].m_Children[0].m_Children";
            string output = Runner.RunStart(Login + "waitfor [Lua] login ok\nclick UIRoot/UICanvas/MiddleLayer/Panel_MainUI(Clone)/Buttons/BtnHero\n"
                + "waitfor [Lua] hero model Ace\nclick UIRoot/UICanvas/MiddleLayer/Panel_SelectHero(Clone)/Heroes/Hero102\n"
                + "waitfor [Lua] hero model Lily\nget Assets.Scripts.Global.Instance.mainHeroId\n" + model + ".Count\n" + model + "[0].name\nscreen");
            // Chained searches require this order: the hero event, mainHeroId, one model child
            // named Lily, then the Info text.
            int i = Runner.Find(output, "[Lua] hero 102");
            i = Runner.Find(output, "mainHeroId = 102", i);
            i = Runner.Find(output, "m_Children.Count = 1", i);
            i = Runner.Find(output, "m_Children[0].name = Lily", i);
            Runner.Find(output, "Panel_SelectHero(Clone)/Info text=\"Lily  PG  1.80 m\"", i);
        }
    }
}
