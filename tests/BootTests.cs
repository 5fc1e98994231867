/*
 * Runs the start up to the login view at most and checks each boot stage. It waits on "loading
 * progress N" lines, reads singletons with get, and inspects the screen dump. One test boots from
 * a data copy with a conf file deleted and checks the log written under its own persistent folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>The boot from GameMain to the login view, with the server stand-in up.</summary>
    public class BootTests : IDisposable
    {
        private readonly Process m_Server = Runner.StartServer();

        public void Dispose()
        {
            Runner.Stop(m_Server);
        }

        [Fact]
        public void ConfTablesLoadAndAnswerById()
        {
            // By progress 70 the tables must answer lookups by id.
            string output = Runner.RunStart("waitfor loading progress 70\n"
                + "get Assets.Scripts.Core.Config.ConfigManager.Instance.confDict[Conf.PlayerConfList][101].user_name\n"
                + "get Assets.Scripts.Core.Config.ConfigManager.Instance.confDict[Conf.BallConfList][10001].id");
            Runner.Find(output, "[Conf.PlayerConfList][101].user_name = Ace");
            Runner.Find(output, "[Conf.BallConfList][10001].id = 10001");
        }

        [Fact]
        public void PreloadReaches92AndBuildsTheFightScene()
        {
            string output = Runner.RunStart("waitfor loading progress 92\nwait 1\n"
                + "get Assets.Scripts.Fight.MainControl.Instance\n"
                + "get Assets.Scripts.Fight.Match.MatchManager.Instance.fieldObj");
            Runner.Find(output, "MainControl.Instance = MainControl");
            Runner.Find(output, "MatchManager.Instance.fieldObj = Field");
        }

        [Fact]
        public void LuaMainShowsTheLoginViewWithTheConfiguredServer()
        {
            string output = Runner.RunStart("waitfor [Lua] ShowUI LoginView\nscreen");
            // Later searches start here, so they only see the screen dump.
            int i = Runner.Find(output, "--- screen ---");
            Runner.Find(output, "Panel_Login(Clone)/ServerList/Server1/Text text=\"Local 127.0.0.1:18081\"", i);
            // No loading panel may be left once the login view shows.
            Assert.DoesNotContain("Panel_Loading", output.Substring(i));
        }

        [Fact]
        public void MissingConfFileStopsTheBootAndIsLogged()
        {
            string data = Runner.CopyData();
            // A sibling of the data copy, so the log can be read after the run.
            string persistent = data + "-p";
            File.Delete(Path.Combine(data, "StreamingAssets/conf/npc.conf"));
            string output = Runner.RunStart("waitfor loading progress 50\nwait 3", persistent, "--data " + data);
            // Boot stays stuck after progress 50 for the three seconds.
            Assert.DoesNotContain("loading progress 70", output);
            Assert.Contains("conf/npc.conf", File.ReadAllText(Path.Combine(persistent, "log/log_Android.txt")));
        }
    }
}
