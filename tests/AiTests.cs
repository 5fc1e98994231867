/*
 * Each test logs in, enters PvE and feeds the start a script of waits and "get" reads, then checks
 * the AI players from the printed text. xUnit builds a new instance per test, so each test gets
 * its own server, which Dispose kills. Value and Pos return the n-th printed value for a path, so
 * the order of reads in a script decides which index stands for which moment.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The AI players of the PvE match (behaviour tree PlayerAI), the hero left idle.</summary>
    public class AiTests : IDisposable
    {
        /// <summary>
        /// Shared prefix: log in, wait for the login, then press PvE; each test appends its own
        /// lines.
        /// </summary>
        private const string Match = "waitfor [Lua] ShowUI LoginView\nclick UIRoot/UICanvas/MiddleLayer/Panel_Login(Clone)/BtnLogin\n"
            + "waitfor [Lua] login ok\nclick UIRoot/UICanvas/MiddleLayer/Panel_MainUI(Clone)/Buttons/BtnPve\n";
        private const string Mm = "get Assets.Scripts.Fight.Match.MatchManager.Instance.";
        private readonly Process m_Server = Runner.StartServer();

        public void Dispose()
        {
            Runner.Stop(m_Server);
        }

        /// <summary>The value the n-th "get ...path" printed.</summary>
        private static string Value(string output, string path, int n = 0)
        {
            // Paths hold brackets and dots, hence the escape. A match may start anywhere in a
            // line, so a path that is the tail of another printed path would count too. Asking
            // past the last match throws.
            return Regex.Matches(output, Regex.Escape(path) + " = (.*)")[n].Groups[1].Value.Trim();
        }

        private static Vector3 Pos(string output, string path, int n)
        {
            // A Vector3 prints as "(x, y, z)". The parentheses are trimmed and y is set to 0, so
            // distances are measured on the floor plane.
            string[] v = Value(output, path, n).Trim('(', ')').Split(',');
            return new Vector3(float.Parse(v[0]), 0, float.Parse(v[2]));
        }

        [Fact]
        public void AiWithTheBallShootsOrPassesWithinTenSeconds()
        {
            string output = Runner.RunStart(Match + "waitfor [AI] jump ball\nwait 10\n" + Mm + "curMatchActType");
            // Only the log between the echoed "> wait 10" and the next "> get" is searched, which
            // covers the ten seconds after the jump ball.
            int from = Runner.Find(output, "> wait 10");
            Assert.Matches(@"\[AI\] (shoot|pass|dunk)", output.Substring(from, Runner.Find(output, "> get", from) - from));
        }

        [Fact]
        public void AiWithoutTheBallGoesToItsMarkOrTheBall()
        {
            // Blue 6 guards the idle hero when red holds the ball; red 3 guards blue 2 otherwise.
            string get = "";
            // The same five reads are printed twice: index 0 just after the jump ball, index 1 two
            // seconds later.
            foreach (string p in new[] { "PlayerList[1].Position", "PlayerList[1].markPlayer.Position", "PlayerList[5].Position", "hero.Position", "mainBall.Position" })
                get += Mm + p + "\n";
            string output = Runner.RunStart(Match + "waitfor [AI] jump ball\n" + get + "wait 2\n" + Mm + "curHoldTeamSide\n" + get);
            string i = Value(output, "curHoldTeamSide") == "Red" ? "PlayerList[5]" : "PlayerList[1]";
            string mark = i == "PlayerList[5]" ? "hero.Position" : "PlayerList[1].markPlayer.Position";
            // The guard's distance to its mark or to the ball, whichever is nearer, at sample n.
            Func<int, float> gap = n => Mathf.Min(Vector3.Distance(Pos(output, i + ".Position", n), Pos(output, mark, n)),
                Vector3.Distance(Pos(output, i + ".Position", n), Pos(output, "mainBall.Position", n)));
            // The gap must shrink by more than one unit. For example, 6.0 at first must fall below
            // 5.0.
            Assert.True(gap(1) < gap(0) - 1, output);
        }

        [Fact]
        public void AiPicksUpALooseBall()
        {
            string output = Runner.RunStart(Match + "waitfor [AI] pick up\nwait 0.5\nget Assets.Scripts.Fight.Ball.BallController.instance.owner.logicPlayer.info.is_ai");
            Runner.Find(output, "owner.logicPlayer.info.is_ai = 1");
        }

        [Fact]
        public void OnlyAgentsOfAiLocationsTick()
        {
            // The hero (location 1) has an agent too, but only the five AI locations run their trees.
            string get = Mm + "hero.Position\n" + Mm + "PlayerList[5].Position\n";
            string output = Runner.RunStart(Match + "waitfor [AI] jump ball\n" + get + "wait 2\n" + get
                + Mm + "aiLocations.Count\n" + Mm + "hero.PlayerLocation\n" + Mm + "hero.aiType");
            Runner.Find(output, "aiLocations.Count = 5");
            Runner.Find(output, "hero.PlayerLocation = 1");
            Runner.Find(output, "hero.aiType = PlayerAI");
            // The hero has a PlayerAI agent but must not move. PlayerList[5] must move more than
            // one unit in the same two seconds.
            Assert.Equal(Pos(output, "hero.Position", 0), Pos(output, "hero.Position", 1));
            Assert.True(Vector3.Distance(Pos(output, "PlayerList[5].Position", 0), Pos(output, "PlayerList[5].Position", 1)) > 1, output);
        }
    }
}
