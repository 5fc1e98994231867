using Assets.Scripts.Fight;
using Assets.Scripts.Fight.Field;
using UnityEngine;

namespace Start
{
    /// <summary>
    /// The objects the "Fight" scene holds: the game camera tagged MainCamera, Content, the court
    /// with the basket (net_swing animator, a trigger collider on netparent at the rim) and the
    /// object with MainControl, which builds the rest on its Start.
    /// </summary>
    public static class FightScene
    {
        public static void Build()
        {
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            new GameObject("Content");

            GameObject field = new GameObject("Field");
            // The backboard's pivot is at the rim (the dunk shakes it by rotating it; the net stays in place).
            GameObject lanban = BootScene.Child(BootScene.Child(field, "scene"), "lanban001");
            lanban.transform.position = FieldConst.BasketNetCenter;
            GameObject netparent = BootScene.Child(lanban, "netparent");
            BoxCollider rim = netparent.AddComponent<BoxCollider>();
            rim.isTrigger = true;
            rim.size = new Vector3(0.45f, 0.1f, 0.45f);
            GameObject net = BootScene.Child(netparent, "net_swing");
            string controller = Application.dataPath + "/Scenes/Fight/net_swing.controller";
            net.AddComponent<Animator>().runtimeAnimatorController = new WWW(controller).assetBundle.LoadAllAssets()[0] as RuntimeAnimatorController;

            new GameObject("MainControl").AddComponent<MainControl>();
            System.Console.WriteLine("[Start] scene Fight built");
        }
    }
}
