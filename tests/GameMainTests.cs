/*
 * Checks that once loading passes 45, GameMain.Instance and the five manager singletons each print
 * as Driver. The class has no Dispose, so the test starts its own server and stops it in finally,
 * even when a Find fails.
 */
using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class GameMainTests
    {
        [Fact]
        public void DriverHandsOverToGameMainWhichAddsTheManagers()
        {
            Process server = Runner.StartServer();
            try
            {
                string output = Runner.RunStart("waitfor loading progress 45\nwait 1\n"
                    + "get GameMain.Instance\n"
                    + "get Assets.Scripts.Core.Res.ResManager.Instance\n"
                    + "get Assets.Scripts.Core.Net.SocketManager.Instance\n"
                    + "get Assets.Scripts.SDK.SDKCallbackManager.Instance\n"
                    + "get Assets.Scripts.Manager.LuaManager.Instance\n"
                    + "get Assets.Scripts.Core.UI.UiManager.Instance");
                Runner.Find(output, "GameMain.Instance = Driver");
                foreach (string manager in new[] { "ResManager", "SocketManager", "SDKCallbackManager", "LuaManager", "UiManager" })
                    Runner.Find(output, manager + ".Instance = Driver");
            }
            finally
            {
                Runner.Stop(server);
            }
        }
    }
}
