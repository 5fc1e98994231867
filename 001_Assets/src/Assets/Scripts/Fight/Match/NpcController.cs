/*
 * Spawns a static NPC figure from config. It loads the named model asset list, wraps an instance
 * of its first asset in a new GameObject carrying an NpcController, and parents it under the main
 * content root. It then applies the configured position and rotation and hands the controller to
 * the callback when one is given.
 */
using Assets.Scripts.Core.Res;
using Assets.Scripts.Utils;
using Conf;
using UnityEngine;

namespace Assets.Scripts.Fight.Match
{
    public class NpcController : MonoBehaviour
    {
        public static void Create(NpcConf conf, System.Action<NpcController> onCreateNpc)
        {
            SingletonMonoBehavior<ResManager>.Instance.Load(string.Format("smodel/{0}.smodel", conf.model_name), ResItemType.AssetList, (resItem) =>
            {
                GameObject obj = new GameObject();
                NpcController controller = obj.AddComponent<NpcController>();
                GameObject model = (GameObject)Instantiate(resItem.assetArr[0]);
                model.transform.SetParent(controller.transform);
                model.SetLayer(obj.layer);
                obj.transform.SetParent(MainControl.Instance.content.transform);
                obj.transform.name = conf.user_name;

                // Both strings need three semicolon-separated floats, such as 1;0;4: fewer parts
                // throw IndexOutOfRangeException and non-numeric parts throw FormatException.
                string[] p = conf.stand_pos.Split(';');
                obj.transform.localPosition = new Vector3(float.Parse(p[0]), float.Parse(p[1]), float.Parse(p[2]));

                p = conf.rotation.Split(';');
                obj.transform.rotation = Quaternion.Euler(float.Parse(p[0]), float.Parse(p[1]), float.Parse(p[2]));

                Util.RefreshShaderInEditor(model);
                if (onCreateNpc != null)
                {
                    onCreateNpc(controller);
                }
            }, null);
        }
    }
}
