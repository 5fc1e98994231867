using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the README's start and the server stand-in as the user does: separate processes, the
    /// start fed a command script on stdin.
    /// </summary>
    public static class Runner
    {
        private static string Dir
        {
            get { return AppContext.BaseDirectory; }
        }

        /// <summary>The project root (the folder holding Assembly-CSharp.csproj).</summary>
        public static string Root
        {
            get
            {
                string dir = Dir;
                while (!File.Exists(Path.Combine(dir, "Assembly-CSharp.csproj")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        private static string s_NoAiData;

        /// <summary>
        /// A temp copy of the data folder (001_Assets/src/Assets without the C# sources), leaving out
        /// the files under leaveOut (a path relative to it), for runs with --data.
        /// </summary>
        public static string CopyData(string leaveOut = null)
        {
            string from = Path.Combine(Root, "001_Assets/src/Assets");
            string to = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string rel = Path.GetRelativePath(from, file);
                if (rel.StartsWith("Scripts") || (leaveOut != null && rel.StartsWith(leaveOut)))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(to, rel)));
                File.Copy(file, Path.Combine(to, rel));
            }
            return to;
        }

        /// <summary>One data copy without the behaviour trees, so the AI players stand still.</summary>
        public static string NoAiData
        {
            get { return s_NoAiData ?? (s_NoAiData = CopyData("Resources/behaviac")); }
        }

        public static Process StartServer(string args = "")
        {
            Process p = Spawn("Server.dll", args);
            string line;
            while ((line = p.StandardOutput.ReadLine()) != null && !line.Contains("cdn on"))
            {
            }
            Assert.NotNull(line);
            // Keep draining its output so it never blocks on a full pipe.
            new Thread(() => { while (p.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            return p;
        }

        public static void Stop(Process p)
        {
            if (!p.HasExited)
                p.Kill(true);
            p.WaitForExit();
        }

        /// <summary>
        /// Runs the start with the script and returns everything it printed. At a line "@stop" the
        /// script waits until the start has run the lines before it, then stops the given server.
        /// </summary>
        public static string RunStart(string script, string persistent = null, string args = "", Process stop = null, Action<string> onLine = null)
        {
            persistent = persistent ?? Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
            Process p = Spawn("Start.dll", "--speed 0 --persistent " + persistent + " " + args);
            StringBuilder output = new StringBuilder();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null)
                {
                    lock (output)
                        output.AppendLine(line);
                    if (onLine != null)
                        onLine(line);
                }
            });
            reader.Start();
            string[] parts = script.Replace("\r", string.Empty).Split("@stop");
            for (int i = 0; i < parts.Length; i++)
            {
                p.StandardInput.Write(parts[i] + "\n");
                if (i == parts.Length - 1)
                    break;
                p.StandardInput.Write("#sync" + i + "\n");
                p.StandardInput.Flush();
                while (!p.HasExited && !output.ToString().Contains("> #sync" + i))
                    Thread.Sleep(20);
                Stop(stop);
            }
            p.StandardInput.Write("quit\n");
            p.StandardInput.Close();
            if (!p.WaitForExit(240000))
                p.Kill(true);
            reader.Join(5000);
            lock (output)
                return output.ToString();
        }

        /// <summary>
        /// Runs one start per script at the same time, each with its own persistent folder where
        /// accounts[i] is the remembered login account. Each start begins once the one before has
        /// printed <paramref name="after"/>, so the server sees them in order. Returns their outputs.
        /// </summary>
        public static string[] RunStarts(string after, string[] accounts, params string[] scripts)
        {
            string[] outputs = new string[scripts.Length];
            Thread[] runs = new Thread[scripts.Length];
            for (int i = 0; i < scripts.Length; i++)
            {
                int n = i;
                string persistent = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(persistent, "LocalData"));
                File.WriteAllText(Path.Combine(persistent, "LocalData", "data.txt"), "{LoginAccName," + accounts[n] + "}");
                ManualResetEventSlim printed = new ManualResetEventSlim();
                runs[n] = new Thread(() => outputs[n] = RunStart(scripts[n], persistent, "", null, line =>
                {
                    if (line.Contains(after))
                        printed.Set();
                }));
                runs[n].Start();
                printed.Wait(60000);
            }
            foreach (Thread run in runs)
                run.Join();
            return outputs;
        }

        private static Process Spawn(string dll, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(Dir, dll) + " " + args)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = false,
                UseShellExecute = false,
                StandardOutputEncoding = Encoding.UTF8,
            };
            return Process.Start(info);
        }

        /// <summary>The values `get` printed, in order, for the member paths ending with name.</summary>
        public static string[] Values(string output, string name)
        {
            return Regex.Matches(output, Regex.Escape(name) + " = (.*)").Select(m => m.Groups[1].Value.Trim()).ToArray();
        }

        /// <summary>Index of text in output at or after from; fails when it is missing.</summary>
        public static int Find(string output, string text, int from = 0)
        {
            int i = output.IndexOf(text, from, StringComparison.Ordinal);
            Assert.True(i >= 0, "missing \"" + text + "\" in output:\n" + output);
            return i;
        }
    }
}
