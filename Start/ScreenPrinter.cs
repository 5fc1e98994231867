using System;
using System.Text;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Player;
using UnityEngine;
using UnityEngine.UI;

namespace Start
{
    /// <summary>
    /// Prints what the screen would show: every active object under the UI root with its texts and
    /// values, the players and the ball while a match is on, and the platform dialog or the SDK login
    /// screen if one is up.
    /// </summary>
    public static class ScreenPrinter
    {
        public static void Print()
        {
            Console.WriteLine("--- screen ---");
            foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
            {
                // Only roots start a walk, and recursion reaches the children, so each object
                // prints once.
                if (t.parent == null)
                    PrintTree(t, string.Empty);
            }
            MatchManager match = MatchManager.Instance;
            // Players and the ball are printed only while a logic match exists.
            if (match != null && match.logicMatch != null)
            {
                foreach (PlayerController p in match.PlayerList)
                    Console.WriteLine("[player " + p.PlayerLocation + " " + p.logicPlayer.GetTeamSide() + "] pos=" + p.Position + " act=" + p.curPlayerActType);
                BallController ball = match.mainBall;
                if (ball != null)
                    Console.WriteLine("[ball] pos=" + ball.Position + " state=" + ball.curBallActType + " owner=" + (ball.owner != null ? ball.owner.PlayerLocation : 0));
            }
            if (NativeSdk.PlatformSdk.PendingConfirm != null)
                Console.WriteLine("[dialog] " + NativeSdk.PlatformSdk.PendingConfirm);
            if (NativeSdk.PlatformSdk.LoginShown)
                Console.WriteLine("[sdk login screen]");
            Console.WriteLine("--------------");
        }

        private static void PrintTree(Transform t, string path)
        {
            // An inactive object hides its whole subtree.
            if (!t.gameObject.activeInHierarchy)
                return;
            // Path segments join with '/', the form Transform.Find takes.
            path = path.Length == 0 ? t.name : path + "/" + t.name;
            string values = Describe(t.gameObject);
            // Objects with none of the described components are not printed, but their children
            // are still walked.
            if (values.Length > 0)
                Console.WriteLine(path + values);
            for (int i = 0; i < t.childCount; i++)
                PrintTree(t.GetChild(i), path);
        }

        private static string Describe(GameObject go)
        {
            StringBuilder sb = new StringBuilder();
            Text text = go.GetComponent<Text>();
            if (text != null)
                sb.Append(" text=\"").Append(text.text).Append('"');
            Slider slider = go.GetComponent<Slider>();
            if (slider != null)
                sb.Append(" value=").Append(slider.value);
            RawImage raw = go.GetComponent<RawImage>();
            if (raw != null)
                sb.Append(" texture=").Append(raw.texture != null ? raw.texture.name : "none");
            // Image and RawImage are checked separately, so an object with both prints both.
            Image image = go.GetComponent<Image>();
            if (image != null)
                sb.Append(" sprite=").Append(image.sprite != null ? image.sprite.name : "none");
            if (go.GetComponent<Button>() != null)
                sb.Append(" [button]");
            return sb.ToString();
        }
    }
}
