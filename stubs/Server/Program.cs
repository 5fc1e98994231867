// Stand-in for the game's CDN and game server: one console program listening on 127.0.0.1 only.
// The ports come from the settings the client reads (StreamingAssets/UrlList_Android.txt for the
// CDN, the served game_first.txt for the game server).
using System;
using System.IO;
using System.Text.Json;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = FindRoot(args);
            string streaming = Path.Combine(root, "001_Assets/src/Assets/StreamingAssets");
            Uri firstUrl = new Uri(Settings.Read(Path.Combine(streaming, "UrlList_Android.txt"), "game_first_url"));
            Cdn cdn = new Cdn(Path.Combine(root, "stubs/Server/cdn"), firstUrl.Port);
            cdn.Start();
            int port = GamePort(Path.Combine(root, "stubs/Server/cdn/game_first.txt"));
            GameServer game = new GameServer(port);
            game.Start();
            Console.WriteLine("[Server] game on 127.0.0.1:" + port);
            Console.WriteLine("[Server] cdn on http://127.0.0.1:" + firstUrl.Port + "/");
            // Runs until killed or stdin closes with "quit".
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                    break;
            }
            if (line == null)
                Thread.Sleep(Timeout.Infinite);
            cdn.Stop();
            game.Stop();
            return 0;
        }

        /// <summary>The game server's port: game_first's server.port, which the client connects to.</summary>
        private static int GamePort(string gameFirst)
        {
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(gameFirst).TrimStart('\uFEFF')))
                return doc.RootElement.GetProperty("server").GetProperty("port").GetInt32();
        }

        public static string FindRoot(string[] args)
        {
            int i = Array.IndexOf(args, "--root");
            if (i >= 0 && i + 1 < args.Length)
                return Path.GetFullPath(args[i + 1]);
            string dir = AppContext.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Assembly-CSharp.csproj")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir ?? Directory.GetCurrentDirectory();
        }
    }

    public static class Settings
    {
        /// <summary>The value of a "key=value" line.</summary>
        public static string Read(string path, string key)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim() == key)
                    return line.Substring(eq + 1).Trim();
            }
            throw new InvalidDataException(key + " missing in " + path);
        }
    }
}
