using System;
using System.Diagnostics;
using System.IO;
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
                string output = Runner.RunStart("waitfor loading progress 20\nscreen");
                int i = Runner.Find(output, "loading progress 0");
                i = Runner.Find(output, "loading progress 10", i);
                i = Runner.Find(output, "loading progress 20", i);
                Runner.Find(output, "\"server\":{\"id\":1,\"name\":\"Local\",\"ip\":\"127.0.0.1\",\"port\":18081}");
                // Searching from the screen marker ties the background texture to the screen dump,
                // not to earlier log lines.
                Runner.Find(output, "texture=bg_bg", Runner.Find(output, "--- screen ---"));
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        [Fact]
        public void MalformedGameFirstAsksForRetryAndOneWithoutBomBoots()
        {
            string root = Path.Combine(Path.GetTempPath(), "root-" + Guid.NewGuid().ToString("N"));
            string first = Path.Combine(root, "stubs/Server/cdn/game_first.txt");
            string streaming = Path.Combine(root, "001_Assets/src/Assets/StreamingAssets");
            Directory.CreateDirectory(Path.GetDirectoryName(first));
            Directory.CreateDirectory(streaming);
            File.Copy(Path.Combine(Runner.Root, "001_Assets/src/Assets/StreamingAssets/UrlList_Android.txt"), Path.Combine(streaming, "UrlList_Android.txt"));
            // The byte order mark is trimmed, so the copy written under the temp root has none.
            string json = File.ReadAllText(Path.Combine(Runner.Root, "stubs/Server/cdn/game_first.txt")).TrimStart('\uFEFF');
            File.WriteAllText(first, json);
            Process server = Runner.StartServer("--root " + root);
            try
            {
                // Once the server is running, the file is cut to its first 10 characters, leaving
                // JSON that cannot be parsed.
                File.WriteAllText(first, json.Substring(0, 10));
                string output = Runner.RunStart("waitfor [SDK] confirm\nspeed 1\nwait 1\nconfirm ok\nwaitfor [Lua] ShowUI LoginView", onLine: line =>
                {
                    // This runs on the start's output thread: as soon as the confirm prompt is
                    // printed, the whole JSON is restored, so the retry that confirm ok triggers
                    // reads a valid file.
                    if (line.StartsWith("[Log] [SDK] confirm"))
                        File.WriteAllText(first, json);
                });
                Runner.Find(output, "[Lua] ShowUI LoginView", Runner.Find(output, "[Log] [SDK] confirm"));
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        [Fact]
        public void CdnDownAsksForRetryAndBootWaits()
        {
            // No server is started here, so every CDN request fails.
            string output = Runner.RunStart("waitfor [SDK] confirm\nwait 3\nscreen\nconfirm ok\nwaitfor [SDK] confirm");
            int i = Runner.Find(output, "[SDK] confirm");
            i = Runner.Find(output, "[dialog]", i);
            Runner.Find(output, "[SDK] confirm", i);
            // Progress 20 never appearing shows boot stayed waiting, and no timed-out waitfor
            // shows the second prompt did come.
            Assert.DoesNotContain("loading progress 20", output);
            Assert.DoesNotContain("waitfor timed out", output);
        }
    }
}
