/*
 * Each test starts its own server in Run, plays a PvE match from a script, and kills the server
 * afterwards. Checks read the "get" values in print order through Runner.Values, along with the
 * screen dumps and Lua log lines. With ai false the run uses the shared NoAiData copy, so only the
 * hero can move the play on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The PvE match (map 1001: the hero at location 1 on Red, AI at 2..6) started from the main menu. The hero
    /// cannot shoot before the command buttons, so made and missed shots are the AI players', watched through
    /// the HUD's log and get. "No AI" runs use a copy of the data without the behaviour tree: the AI players stand.
    /// </summary>
    public class MatchTests
    {
        /// <summary>
        /// Log in, then press PvE. Every script passed to Run follows this prefix.
        /// </summary>
        private const string Enter = "waitfor [Lua] ShowUI LoginView\nclick UIRoot/UICanvas/MiddleLayer/Panel_Login(Clone)/BtnLogin\n"
            + "waitfor [Lua] login ok\nclick UIRoot/UICanvas/MiddleLayer/Panel_MainUI(Clone)/Buttons/BtnPve\n";
        private const string Get = "get Assets.Scripts.Fight.Match.MatchManager.Instance.";
        private const string Clock = Get + "matchActDict[Game].leftMatchTime\n";

        private static string Run(string script, bool ai = true)
        {
            Process server = Runner.StartServer();
            try
            {
                // A null persistent folder gives each run a fresh temp folder. NoAiData is built
                // once and reused by every no-AI run.
                return Runner.RunStart(Enter + script, null, ai ? "" : "--data " + Runner.NoAiData);
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        [Fact]
        public void EnteringPveBuildsPlayersAndBallThenJumpBallThenGame()
        {
            string output = Run("wait 1\nscreen\n" + Get + "curMatchActType\nwait 10\n" + Get + "curMatchActType");
            // The screen dump lists each player once, and there must be six.
            Assert.Equal(6, Regex.Matches(output, @"\[player \d (Red|Blue)\] pos=").Count);
            Runner.Find(output, "[player 1 Red]");
            Runner.Find(output, "[ball] pos=");
            Runner.Find(output, "JumpBall text=\"Jump ball\"");
            // One second in, the act is the jump ball; ten seconds later it is the game.
            Assert.Equal(new[] { "Jump", "Game" }, Runner.Values(output, "curMatchActType"));
        }

        [Fact]
        public void GameClockRunsOnlyInProgressAndTimeOutEndsTheMatch()
        {
            // After a basket: 3 s round end and 4 s inbound with the clock stopped.
            string output = Run("wait 3\n" + Clock + "waitfor [Lua] score\n" + Clock + "wait 6\n" + Clock + "wait 3\n" + Clock
                + "waitfor [Lua] match tip Match over\nwaitfor [Lua] ShowUI MainUIView\n" + Get + "curMatchActType");
            // Clock samples: [0] at 3 s, [1] at the score, [2] 6 s later, [3] 3 s after that.
            float[] clock = Runner.Values(output, "leftMatchTime").Select(float.Parse).ToArray();
            // The clock is still full (180000 ms) at 3 s, so it does not run during the jump ball.
            Assert.Equal(180000, clock[0]);
            // The stop after a basket lasts 3 + 4 = 7 s, which covers the 6 s wait.
            Assert.Equal(clock[1], clock[2]);
            // Of the next 3 s, about 2 fall after the 7 s stop ends, hence 1000 to 3000 ms.
            Assert.InRange(clock[2] - clock[3], 1000, 3000);
            Assert.Equal("None", Runner.Values(output, "curMatchActType")[0]);
        }

        [Fact]
        public void MadeShotScoresForTheShootersTeamAndTheOtherTeamInbounds()
        {
            string output = Run("waitfor [Lua] score\n" + Get + "shootPlayerLocation\nwait 3.5\nscreen");
            Match score = Regex.Match(output, @"\[Lua\] score blue (\d+) red (\d+)");
            // An odd shooter location means Red. In the score line, group 1 is blue and group 2 is
            // red.
            bool red = int.Parse(Runner.Values(output, "shootPlayerLocation")[0]) % 2 == 1;
            Assert.Contains(score.Groups[red ? 2 : 1].Value, new[] { "2", "3" });
            Assert.Equal("0", score.Groups[red ? 1 : 2].Value);
            Runner.Find(output, "Score/Red text=\"" + score.Groups[2].Value + "\"", Runner.Find(output, "--- screen ---"));
            Runner.Find(output, "StartBall text=\"" + (red ? "Blue" : "Red") + " ball\"");
            // A red shooter hands the ball to Blue: owner location mod 2 must be 0. For example,
            // after shooter 3, owner 4 passes.
            Assert.Equal(red ? 0 : 1, int.Parse(Regex.Match(output, @"\[ball\] .* state=Attach owner=(\d+)").Groups[1].Value) % 2);
        }

        [Fact]
        public void MissedShotHandsTheBallToTheOtherTeam()
        {
            string ball = Get + "mainBall.";
            // Twenty rounds, each a "hold" event followed by three ball reads, so index k of every
            // array describes the ball at the k-th hold.
            string output = Run(string.Concat(Enumerable.Repeat("waitfor [Lua] hold\n" + ball + "curBallActType\n"
                + ball + "logicBall.playerActType\n" + ball + "logicBall.isSuccess\n", 20)));
            string[] sides = Regex.Matches(output, @"\[Lua\] hold (\w+)").Select(m => m.Groups[1].Value).ToArray();
            string[] states = Runner.Values(output, "curBallActType"), acts = Runner.Values(output, "playerActType"), made = Runner.Values(output, "isSuccess");
            // Finds the first read where the ball flies free after a failed shot, layup or dunk.
            // First throws if none occurs in the twenty holds.
            int miss = Enumerable.Range(1, states.Length - 1).First(i => states[i] == "Physics" && made[i] == "False"
                && (acts[i] == "Shoot" || acts[i] == "Layup" || acts[i] == "Dunk"));
            // The team holding at that point must differ from the one holding just before.
            Assert.NotEqual(sides[miss - 1], sides[miss]);
        }

        [Fact]
        public void TieGoesToOvertimeWithAMinute()
        {
            // No AI: the hero takes the jump ball; nobody scores.
            string output = Run("wait 8\nkey A\nwait 1.1\nkey A up\nkey S\nwait 1\nkey S up\nwaitfor [Lua] match tip Overtime\n"
                + Get + "curMatchActType\n" + Clock + "wait 2.5\n" + Get + "curMatchActType", false);
            // The overtime tip sets Extra, and 2.5 s later a new jump ball starts.
            Assert.Equal(new[] { "Extra", "Jump" }, Runner.Values(output, "curMatchActType"));
            Assert.Equal("60000", Runner.Values(output, "leftMatchTime")[0]);
        }

        [Fact]
        public void WMovesTheHero()
        {
            string output = Run("wait 5\nscreen\nkey W\nwait 1\nkey W up\nscreen", false);
            // Captures player 1's z from each screen dump; [0] is before W and [1] after.
            float[] z = Regex.Matches(output, @"\[player 1 Red\] pos=\([-\d.]+, [-\d.]+, ([-\d.]+)\) act=(\w+)")
                .Select(m => float.Parse(m.Groups[1].Value)).ToArray();
            // Holding W for one second must move the hero 1 to 4 units along z.
            Assert.InRange(z[1] - z[0], 1, 4);
        }
    }
}
