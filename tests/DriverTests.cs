using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class DriverTests
    {
        [Fact]
        public void BootShowsLoadingViewAndReadsGameFirstFromCdn()
        {
            Process server = Runner.StartServer();
            try
            {
                // The boot must pass progress 20 before the screen dump, so the dump shows the
                // first screen the game file set up.
                string output = Runner.RunStart("waitfor loading progress 20\nscreen");
                // Each search starts after the last match, so the progress lines must appear in
                // the order 0, 10, 20.
                int i = Runner.Find(output, "loading progress 0");
                i = Runner.Find(output, "loading progress 10", i);
                i = Runner.Find(output, "loading progress 20", i);
                Runner.Find(output, "\"server\":{\"id\":1,\"name\":\"Local\",\"ip\":\"127.0.0.1\",\"port\":18081}");
                // Searching from the screen marker makes the texture count only when it is in the
                // dump, not in earlier log lines.
                Runner.Find(output, "texture=bg_bg", Runner.Find(output, "--- screen ---"));
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        [Fact]
        public void CdnDownAsksForRetryAndBootWaits()
        {
            // No server runs here. After a 3 s wait and an ok, a second confirm must come, so boot
            // retries instead of going on.
            string output = Runner.RunStart("waitfor [SDK] confirm\nwait 3\nscreen\nconfirm ok\nwaitfor [SDK] confirm");
            int i = Runner.Find(output, "[SDK] confirm");
            i = Runner.Find(output, "[dialog]", i);
            Runner.Find(output, "[SDK] confirm", i);
            Assert.DoesNotContain("loading progress 20", output);
            Assert.DoesNotContain("waitfor timed out", output);
        }
    }
}
