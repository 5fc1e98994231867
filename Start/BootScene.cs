using Assets.Scripts.Manager;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Start
{
    /// <summary>
    /// The objects the boot scene holds: UIRoot with its canvases and layers, AudioManager on a kept
    /// object, and the inactive "Driver" object that gets Driver (with uiRoot set) before it is
    /// activated. Loading "Fight" builds that scene.
    /// </summary>
    public static class BootScene
    {
        public static void Build()
        {
            GameObject uiRoot = new GameObject("UIRoot");
            GameObject canvas = Child(uiRoot, "UICanvas");
            canvas.AddComponent<Canvas>();
            Child(canvas, "LowLayer");
            Child(canvas, "MiddleLayer");
            Child(canvas, "HighLayer");
            GameObject sceneCanvas = Child(uiRoot, "SceneUICanvas");
            sceneCanvas.AddComponent<Canvas>();
            Child(sceneCanvas, "NickLayer");
            Child(uiRoot, "UI Camera").AddComponent<Camera>();

            GameObject audio = new GameObject("AudioManager");
            Object.DontDestroyOnLoad(audio);
            audio.AddComponent<AudioManager>();

            SceneManager.sceneLoaded += (scene, mode) =>
            {
                if (scene.name == "Fight")
                    FightScene.Build();
            };

            GameObject driver = new GameObject("Driver");
            driver.SetActive(false);
            driver.AddComponent<Driver>().uiRoot = uiRoot;
            driver.SetActive(true);
        }

        public static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }
    }
}
