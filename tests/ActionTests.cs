/*
 * End-to-end xUnit tests that play the game client from a text script and check what it prints.
 * Run expands the script's shorthand into full commands and starts a server process. It then runs
 * the client through login, an optional hero pick, the PvE button and the script, and stops the
 * server in a finally block. Each g line becomes get commands, and the expected arrays follow the
 * order in which the script makes those reads. Runner.Find looks for a line in the output, and its
 * three-argument form is also given a position in the output.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The hero's actions through the three command buttons (Command/Btn1..3 of the fight HUD) in the PvE match,
    /// on a copy of the data without the behaviour tree: the AI players stand, so LogicManager.Rand's rolls come
    /// in a known order (from seed 123: 60, 34, 38, 20, 26, 55, ...). "h." reads the hero, "b." the ball.
    /// </summary>
    public class ActionTests
    {
        /// <summary>
        /// Prefix for every field read by a g line: each field becomes "get " plus this prefix plus
        /// the field, so an unprefixed field such as PlayerList[4].curAnimState is read straight
        /// off MatchManager.Instance.
        /// </summary>
        private const string M = "Assets.Scripts.Fight.Match.MatchManager.Instance.";
        // The jump ball rests at (0, 8); the Sf hero (conf 101) walks to it and picks it up.
        private const string PickUpJumpBall = "wait 8\nkey A\nwait 1.1\nkey A up\nkey S\nwait 1\nkey S up\nwait 1\n";
        // From the toss (4 s after the HUD shows) the hero runs under the falling ball.
        private const string UnderJumpBall = "waitfor [Lua] ShowUI FightUiView\nwait 4.1\nkey A\nwait 0.6\nkey S\nwait 0.5\nkey A up\nkey S up\n";

        /// <summary>Logs in, picks hero conf <paramref name="hero"/> (0: the default), enters PvE and runs the script.</summary>
        private static string Run(string script, int hero = 0)
        {
            // Buttons of the main menu panel; both the hero picker button and the PvE button are
            // found under this path.
            string menu = "UIRoot/UICanvas/MiddleLayer/Panel_MainUI(Clone)/Buttons/";
            // With hero 0 no selection step is added; otherwise, for example, hero 102 clicks
            // BtnHero, waits, clicks Heroes/Hero102, then BtnBack, so the pick happens before
            // BtnPve.
            string pick = hero == 0 ? "" : "click " + menu + "BtnHero\nwait 0.5\nclick UIRoot/UICanvas/MiddleLayer/Panel_SelectHero(Clone)/Heroes/Hero"
                + hero + "\nclick UIRoot/UICanvas/MiddleLayer/Panel_SelectHero(Clone)/BtnBack\nwait 0.5\n";
            // A whole line of the form "press 2", "release 2" or "click 2" (one digit only,
            // matched per line because of Multiline) becomes the same command on Command/Btn2 of
            // the fight HUD.
            script = Regex.Replace(script, @"^(press|release|click) (\d)$", "$1 UIRoot/UICanvas/MiddleLayer/Panel_FightUI(Clone)/Command/Btn$2", RegexOptions.Multiline);
            // For example, "g h.curAnimState b.owner.PlayerLocation" becomes two lines, getting
            // hero.curAnimState and mainBall.owner.PlayerLocation under the prefix. TrimEnd drops
            // the last added newline, because the replaced line keeps its own line break.
            script = Regex.Replace(script, @"^g (.*)$", m => string.Concat(m.Groups[1].Value.Split(' ').Select(f => "get " + M
                + (f.StartsWith("h.") ? "hero." + f.Substring(2) : f.StartsWith("b.") ? "mainBall." + f.Substring(2) : f) + "\n")).TrimEnd(), RegexOptions.Multiline);
            // The server runs only for this one client run; the finally block stops it even when
            // RunStart throws.
            Process server = Runner.StartServer();
            try
            {
                // Startup order: wait for the login view, log in, wait for "login ok", make the
                // optional hero pick, enter PvE, then run the test's own script.
                return Runner.RunStart("waitfor [Lua] ShowUI LoginView\nclick UIRoot/UICanvas/MiddleLayer/Panel_Login(Clone)/BtnLogin\nwaitfor [Lua] login ok\n"
                    + pick + "click " + menu + "BtnPve\n" + script, null, "--data " + Runner.NoAiData);
            }
            finally
            {
                Runner.Stop(server);
            }
        }

        /// <summary>
        /// Turns a printed vector such as "(1.5, 0.0, -2.3)" into {1.5, 0, -2.3}. The default float
        /// styles allow the space after each comma, and InvariantCulture keeps the decimal point
        /// independent of the machine's locale.
        /// </summary>
        private static float[] Vec(string value)
        {
            return value.Trim('(', ')').Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// A tap on button 1 with the ball gives the fake animation and keeps the hero in Hold.
        /// Holding the button for 0.5 s gives the real shot, a two-pointer that scores.
        /// </summary>
        [Fact]
        public void ButtonOneTapFakesHoldShootsAndAMadeTwoScores()
        {
            // Shoot can't be interrupted: Btn2 (pass) during the fake does nothing.
            string output = Run(PickUpJumpBall + "g h.curPlayerActType\nclick 1\nwait 0.3\ng h.curAnimState\npress 2\nrelease 2\nwait 1\n"
                + "g h.curPlayerActType b.owner.PlayerLocation\npress 1\nwait 0.5\nrelease 1\ng h.curAnimState\nwait 0.3\n"
                + "g b.curBallActType b.logicBall.isThreePoint\nwait 0.1\nscreen\nwaitfor [Lua] score\nwait 1.5\ng h.curPlayerActType");
            // Three reads in script order: after the pickup, after the fake and the ignored pass,
            // and 1.5 s after the score.
            Assert.Equal(new[] { "Hold", "Hold", "Show" }, Runner.Values(output, "hero.curPlayerActType"));
            Assert.Equal(new[] { "shoot_m_fake_1_a", "shoot_m_1_a" }, Runner.Values(output, "hero.curAnimState"));
            Assert.Equal("1", Runner.Values(output, "owner.PlayerLocation")[0]);
            Assert.Equal(new[] { "Shoot", "False" }, new[] { Runner.Values(output, "curBallActType")[0], Runner.Values(output, "isThreePoint")[0] });
            // The score line is looked for from the position of the SelfOwnBall buttons line,
            // which puts the button set before the basket.
            Runner.Find(output, "[Lua] score blue 0 red 2", Runner.Find(output, "[Lua] buttons SelfOwnBall shoot pass break"));
            Runner.Find(output, "LowLayer/MatchTip(Clone) sprite=ex9");
        }

        /// <summary>
        /// Lily goes for the missed three: button 2 dives for the loose ball, and button 3 pressed
        /// while moving right breaks with the ball.
        /// </summary>
        [Fact]
        public void MissedThreeIsDivedForThenBreak()
        {
            // Lily (PG, conf 102): button 2 dives when nobody holds the ball. A 3 from 7.8 m misses (roll 60).
            string output = Run("waitfor [Lua] ShowUI FightUiView\nwait 6.5\nkey A\nwait 1.1\nkey A up\nkey W\nwait 0.5\nkey W up\n"
                + "key S\nwait 1.6\nkey S up\npress 1\nwait 0.5\nrelease 1\ng b.logicBall.isThreePoint\nwait 2.4\n"
                + "g b.logicBall.isSuccess b.curBallActType\nkey W\nwait 2.4\nkey W up\nclick 2\nwait 0.4\ng h.curAnimState b.owner.PlayerLocation\n"
                + "wait 1\ng h.curAnimState\nkey D\nwait 0.2\npress 3\nwait 0.3\ng h.curAnimState h.logicPlayer.Power\nrelease 3\nkey D up", 102);
            Runner.Find(output, "[Lua] buttons NoneOwnBall rebound dive dash");
            Assert.Equal(new[] { "True", "False", "Physics" }, new[] { Runner.Values(output, "isThreePoint")[0], Runner.Values(output, "isSuccess")[0], Runner.Values(output, "curBallActType")[0] });
            // Reads 0.4 s after the dive click, 1 s later, and 0.3 s into the button 3 press.
            Assert.Equal(new[] { "pickup_dive", "pickup_dive_succ", "break_r_l_r_1" }, Runner.Values(output, "hero.curAnimState"));
            Assert.Equal("1", Runner.Values(output, "owner.PlayerLocation")[0]);
            // Power is read while button 3 is still held, so the range allows for drain that has
            // already started.
            Assert.InRange(int.Parse(Runner.Values(output, "Power")[0]), 15000, 17000);
        }

        /// <summary>
        /// The hero scores a two, then blocks, steals the inbound and finishes with a dunk.
        /// </summary>
        [Fact]
        public void BlockAndStealOnDefenceThenDriveAndDunk()
        {
            // After the made 2 Blue inbounds at (0, 3). Rolls: shot 60, block 34, steal 38 (PvE: always), to the hand 20
            // (< 50), dunk or layup 26 (< 50: dunk), dunk made 55.
            string output = Run(PickUpJumpBall + "press 1\nwait 0.5\nrelease 1\nwaitfor [Lua] score\nwait 7.5\nkey D\nwait 1.25\nkey D up\n"
                + "key S\nwait 1.04\nkey S up\nclick 1\nwait 0.2\ng h.curAnimState\nwait 1\nclick 2\nwait 0.4\n"
                + "g h.curAnimState b.logicBall.playerActType PlayerList[4].curAnimState\nwait 1.2\ng b.owner.PlayerLocation\n"
                + "key A\nwait 0.25\nkey A up\nkey W\nwait 2.6\npress 1\nkey W up\nrelease 1\nwait 0.3\ng h.curAnimState\nwaitfor [Lua] score");
            // One read after each action, in order: block (button 1 on defence), steal (button 2),
            // dunk (button 1 on the drive).
            Assert.Equal(new[] { "block_short_jump_f_2", "steal", "run_dunk_pinwheel_l" }, Runner.Values(output, "hero.curAnimState"));
            // PlayerList[4] is the player the ball is stolen from; owner location 1 is then read
            // 1.2 s after the steal.
            Assert.Equal(new[] { "Steal", "stolen", "1" }, new[] { Runner.Values(output, "playerActType")[0], Runner.Values(output, "PlayerList[4].curAnimState")[0], Runner.Values(output, "owner.PlayerLocation")[0] });
            // Red 4 is the first two plus the dunk. It is looked for from the EnemyOwnBall buttons
            // line, which puts that button set first.
            Runner.Find(output, "[Lua] score blue 0 red 4", Runner.Find(output, "[Lua] buttons EnemyOwnBall block steal dash"));
        }

        /// <summary>
        /// The hero rebounds the jump ball with button 1. A 1.3 s dribble forward then turns the
        /// next button 1 into a layup, whose type the test reads.
        /// </summary>
        [Fact]
        public void JumpBallReboundThenLayupTypedByTheDribble()
        {
            // A dribble of 1.3 s: a PDSL layup with the running clip (roll 60: layup, not dunk), made (34).
            string output = Run(UnderJumpBall + "press 1\nwait 0.2\ng h.curAnimState\nwait 0.4\nrelease 1\ng b.owner.PlayerLocation\nwait 1\n"
                + "key W\nwait 1.3\npress 1\nkey W up\nrelease 1\ng h.curAnimState h.curPlayerAct.m_LayupType\nwait 0.5\n"
                + "g b.curBallActType b.logicBall.playerActType\nwaitfor [Lua] score");
            // The first read is 0.2 s into the rebound press; the second comes right after the
            // layup release.
            Assert.Equal(new[] { "rebound_f_b2", "run_layup_c_200" }, Runner.Values(output, "hero.curAnimState"));
            // The expected values, in order: ball owner after the rebound, layup type, ball action
            // type, and the ball's player action type.
            Assert.Equal(new[] { "1", "PDSL", "Shoot", "Layup" }, new[] { Runner.Values(output, "owner.PlayerLocation")[0], Runner.Values(output, "m_LayupType")[0],
                Runner.Values(output, "curBallActType")[0], Runner.Values(output, "playerActType")[0] });
            Runner.Find(output, "[Lua] score blue 0 red 2");
        }

        /// <summary>
        /// The hero passes with button 2. With the ball away, button 1 becomes the pick and roll
        /// and button 2 becomes "Ask ball", and button 3 dashes until power runs low.
        /// </summary>
        [Fact]
        public void PassToATeammateThenScreenAskForTheBallAndDash()
        {
            string output = Run(PickUpJumpBall + "click 2\nwait 0.2\ng b.logicBall.toPlayerLocation b.logicBall.passType\nwait 0.25\ng b.curBallActType\n"
                + "wait 1\ng b.owner.PlayerLocation PlayerList[2].curPlayerActType\nscreen\npress 1\nwait 0.5\ng h.curAnimState h.logicPlayer.Power\n"
                + "release 1\nwait 1\ng h.curPlayerActType\nclick 2\nwait 0.2\ng h.curAnimState\nwait 1\nkey D\nwait 0.2\npress 3\nwait 0.6\nrelease 3\n"
                + "g h.curAnimState h.logicPlayer.Power\nclick 3\nwait 0.2\ng h.curAnimState\nwait 0.6\npress 3\nwait 1.2\nrelease 3\n"
                + "g h.logicPlayer.Power\nkey D up\nscreen");
            // The pass goes to location 5, and 1.25 s later location 5 owns the ball;
            // PlayerList[2] is in Hold at that moment.
            Assert.Equal(new[] { "5", "1", "Pass", "5", "Hold" }, new[] { Runner.Values(output, "toPlayerLocation")[0], Runner.Values(output, "passType")[0],
                Runner.Values(output, "curBallActType")[0], Runner.Values(output, "owner.PlayerLocation")[0], Runner.Values(output, "PlayerList[2].curPlayerActType")[0] });
            // The pick-and-roll sprite is looked for from the first screen dump's marker, so it
            // must show after the pass.
            Runner.Find(output, "Command/Btn1 sprite=pickroll", Runner.Find(output, "--- screen ---"));
            Runner.Find(output, "Command/Btn2/Text text=\"Ask ball\"");
            // Reads in order: during the pick and roll, after asking for the ball, during the
            // first dash, and after the tap on button 3.
            Assert.Equal(new[] { "pickroll", "askball_l", "move_dash", "move_stop_dash" }, Runner.Values(output, "hero.curAnimState"));
            Assert.Equal("Idle", Runner.Values(output, "hero.curPlayerActType")[0]);
            // Power is read three times: 0.5 s into the pick and roll, after the first 0.6 s dash,
            // and after the final 1.2 s dash.
            int[] power = Runner.Values(output, "Power").Select(int.Parse).ToArray();
            // The pick & roll and the dashes drain the power; below 5000 button 3 greys out.
            Assert.True(power[0] < 20000 && power[1] < power[0] - 4000 && power[2] < 5000, string.Join(" ", power));
            Runner.Find(output, "[Lua] button 3 off");
            // The value line is searched from the last screen dump's marker. The red foreground
            // sprite is then searched from wherever that value line is found.
            Runner.Find(output, "PlayerPower: player1/forground sprite=redforground", Runner.Find(output, "PlayerPower: player1 value=0.", output.LastIndexOf("--- screen ---")));
        }

        /// <summary>
        /// Tank uses button 3 both ways: held without the ball while walking left, and held with
        /// the ball while walking up, followed by the release.
        /// </summary>
        [Fact]
        public void BigManBoxesOutThenBacksDownAndSpins()
        {
            // Tank (C, conf 103): button 3 boxes out without the ball and backs down with it; its release spins.
            string output = Run("waitfor [Lua] ShowUI FightUiView\nwait 4.2\nkey A\npress 3\nwait 2.8\ng h.curAnimState PlayerList[4].curAnimState\n"
                + "release 3\nkey A up\nkey D\nwait 0.8\nkey D up\ng b.owner.PlayerLocation\nwait 0.5\nkey W\npress 3\nwait 0.6\ng h.curAnimState\n"
                + "release 3\nwait 0.2\ng h.curAnimState\nwait 0.4\ng h.curAnimState\nkey W up", 103);
            Runner.Find(output, "[Lua] buttons NoneOwnBall rebound chipout boxout");
            Runner.Find(output, "[Lua] buttons SelfOwnBall shoot pass backdown");
            // Four reads joined by spaces: the box-out, a back-down move to either side, the
            // wind-up after release, then a clip starting post_th_. The pattern anchors only the
            // start, so the last clip may end in anything.
            Assert.Matches("^boxout_left backdown_move_[lr] post_windup_(left|right) post_th_", string.Join(" ", Runner.Values(output, "hero.curAnimState")));
            // PlayerList[4] is the player boxed out; location 1 owns the ball after the hero walks
            // right.
            Assert.Equal(new[] { "boxout_col_front", "1" }, new[] { Runner.Values(output, "PlayerList[4].curAnimState")[0], Runner.Values(output, "owner.PlayerLocation")[0] });
        }

        /// <summary>
        /// The hero stands under the jump ball and taps it with button 2. The test then checks that
        /// the ball flies off in a direction well away from the basket.
        /// </summary>
        [Fact]
        public void ChipoutTapsTheJumpBallAwayFromTheBasket()
        {
            string output = Run(UnderJumpBall + "press 2\nwait 1\nrelease 2\ng h.curAnimState b.curBallActType b.Rigidbody.velocity b.Position");
            Assert.Equal(new[] { "chipout_r", "Physics" }, new[] { Runner.Values(output, "hero.curAnimState")[0], Runner.Values(output, "curBallActType")[0] });
            // The Position key includes its mainBall prefix so that it matches the ball's value
            // alone.
            float[] v = Vec(Runner.Values(output, "velocity")[0]), p = Vec(Runner.Values(output, "mainBall.Position")[0]);
            // Both angles are headings in the x-z plane, taken from the +z axis: the ball's
            // velocity, and the direction from the ball toward (0, 12.4), which the test name
            // treats as the basket. Their absolute difference in degrees can reach 360.
            double angle = Math.Abs(Math.Atan2(v[0], v[2]) - Math.Atan2(-p[0], 12.4 - p[2])) * 180 / Math.PI;
            // Folding gives the smaller angle between the two headings, so 340 becomes 20. A value
            // of at least 45 means the ball leaves at least 45 degrees off the line to the basket.
            Assert.InRange(Math.Min(angle, 360 - angle), 45, 180);
        }
    }
}
