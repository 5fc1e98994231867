/*
 * Run builds a shared prefix: log in, set speed 1, press the mode button, wait for the map change.
 * It hands both scripts to Runner.RunStarts with its own server. Bob's start waits until alice's
 * prints "[Lua] match request", so outputs[0] is alice and outputs[1] is bob. Values collects the
 * first capture group of a pattern. Position takes the last screen line for a location and splits
 * its coordinates, so tests read where a player stood at the final dump.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Two starts, alice then bob (so alice has location 1 on Red, bob 2 on Blue), pick 1v1 or 3v3 from the main
    /// menu and play on the PvP map through the server stand-in, in real time. The heroes cannot shoot before the
    /// command buttons, so the basket is the AI players' (3v3), each reported by the client hosting the shooter.
    /// </summary>
    public class PvpTests
    {
        private const string Get = "get Assets.Scripts.Fight.Match.MatchManager.Instance.";

        private static string[] Run(string mode, string alice, string bob)
        {
            // speed 1 comes after login, so only the match part runs at that speed.
            string pick = "waitfor [Lua] ShowUI LoginView\nclick UIRoot/UICanvas/MiddleLayer/Panel_Login(Clone)/BtnLogin\n"
                + "waitfor [Lua] login ok\nspeed 1\nclick UIRoot/UICanvas/MiddleLayer/Panel_MainUI(Clone)/Buttons/Btn" + mode
                + "\nwaitfor [Lua] OnChangeMap\n";
            Process server = Runner.StartServer();
            try
            {
                return Runner.RunStarts("[Lua] match request", new[] { "alice", "bob" }, pick + alice, pick + bob);
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        private static string[] Values(string output, string pattern)
        {
            return Regex.Matches(output, pattern).Select(m => m.Groups[1].Value.Trim()).ToArray();
        }

        private static float[] Position(string output, int location)
        {
            // The last match wins. The pieces still carry leading spaces, which float.Parse
            // accepts.
            return Values(output, @"\[player " + location + @" \w+\] pos=\(([^)]*)\)").Last().Split(',').Select(float.Parse).ToArray();
        }

        [Fact]
        public void BothReachGameOnThePvpMapWithTheSameRoster()
        {
            string script = "wait 8\n" + Get + "curMapId\n" + Get + "curMatchActType\nget Assets.Scripts.Global.Instance.heroLocation\nscreen";
            string[] outputs = Run("3v3", script, script);
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(new[] { "2002" }, Values(outputs[i], "curMapId = (.*)"));
                Assert.Equal(new[] { "Game" }, Values(outputs[i], "curMatchActType = (.*)"));
                // Alice, who starts first, must be hero 1, and bob hero 2.
                Assert.Equal(new[] { (i + 1).ToString() }, Values(outputs[i], "heroLocation = (.*)"));
            }
            // Player tags and names in print order; there must be twelve, identical on both
            // clients.
            string[] roster = Values(outputs[0], @"(\[player \d \w+\]|PlayerName:\w+)");
            Assert.Equal(12, roster.Length);
            Assert.Equal(roster, Values(outputs[1], @"(\[player \d \w+\]|PlayerName:\w+)"));
        }

        [Fact]
        public void AMoveOnOneClientIsSeenOnTheOther()
        {
            string[] outputs = Run("1v1", "wait 5\nkey W\nwait 1\nkey W up\nwait 1\nscreen\nwait 3", "wait 8\nscreen");
            float[] moved = Position(outputs[0], 1), seen = Position(outputs[1], 1);
            Assert.InRange(moved[2] - 8, 1, 4);
            // Bob's view of hero 1 may differ from alice's by at most 0.2 in x plus z.
            Assert.InRange(Math.Abs(seen[0] - moved[0]) + Math.Abs(seen[2] - moved[2]), 0, 0.2f);
        }

        [Fact]
        public void AScoreReportedByOneUpdatesBoth()
        {
            string script = "waitfor [Lua] score\nwait 1\n" + Get + "logicMatch.blueScore\n" + Get + "logicMatch.redScore";
            string[] outputs = Run("3v3", script, script);
            // Matches both blueScore and redScore, so [0] is blue and [1] is red. A sum of 2 or 3
            // means exactly one basket.
            string[] score = Values(outputs[0], "Score = (.*)");
            Assert.Equal(score, Values(outputs[1], "Score = (.*)"));
            Assert.Contains(int.Parse(score[0]) + int.Parse(score[1]), new[] { 2, 3 });
        }

        [Fact]
        public void APickupContestedByBothIsGrantedToOne()
        {
            // The jump ball drops between the heroes; each steps to it (Red from +x, Blue from -x) at the same time.
            string then = "\nwait 0.25\nkey {0} up\nwait 2\n" + Get + "curMatchActType\nscreen";
            // Each client taps its key for 0.25 s: A for alice, D for bob.
            string[] outputs = Run("1v1", "wait 7\nkey A" + then.Replace("{0}", "A"), "wait 7\nkey D" + then.Replace("{0}", "D"));
            // Alice's first ball line names the owner, which must be one of the two heroes.
            string owner = Values(outputs[0], @"\[ball\] .* owner=(\d)")[0];
            Assert.Contains(owner, new[] { "1", "2" });
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(new[] { "Game" }, Values(outputs[i], "curMatchActType = (.*)"));
                Assert.Equal(owner, Values(outputs[i], @"\[ball\] .* owner=(\d)")[0]);
                // Alice's last screen must show each hero within 0.8 of x = 0.
                Assert.InRange(Math.Abs(Position(outputs[0], i + 1)[0]), 0, 0.8f);
            }
        }

        [Fact]
        public void ADroppedClientsPlayerIsTakenOverAsAiByTheOther()
        {
            // Alice's script ends after two seconds. Bob reads the AI locations at five seconds,
            // and hero 1 must be the only one.
            string[] outputs = Run("1v1", "wait 2", "wait 5\n" + Get + "aiLocations.Count\n" + Get + "aiLocations[0]");
            Assert.Equal(new[] { "1" }, Values(outputs[1], "aiLocations.Count = (.*)"));
            Assert.Equal(new[] { "1" }, Values(outputs[1], @"aiLocations\[0\] = (.*)"));
        }
    }
}
