/*
 * Assembles a character from one skeleton prefab and six part assets, merging the parts into a
 * single skinned mesh bound to the prefab's bones. Init must run first, since playerObj parents
 * both the prefab instance and the merged Body. ChangeSkin starts the chain: InitModel loads the
 * prefab when the required one differs, InitBoneDict indexes its bones and fires the model
 * callback, LoadSkin requests the parts, OnLoadSkin counts arrivals, and InitSkin merges them and
 * fires the skin callback. m_LoadVersion ties each part load to the ChangeSkin call that started
 * it.
 */
using Assets.Scripts.Core.Res;
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Fight.Player
{
    public class PlayerModel
    {
        /// <summary>
        /// Must equal the number of Load calls in LoadSkin, because OnLoadSkin fills the array by
        /// arrival count and merges when the count reaches this value.
        /// </summary>
        private const int BodyPartNum = 6;
        public GameObject m_BodyObj;

        private int m_LoadModelCount;
        readonly GameObject[] m_BodyPartArr = new GameObject[BodyPartNum];
        SkinnedMeshRenderer m_SkinnedMeshRenderer;
        public string modelName;
        Action<PlayerModel> m_OnLoadModel;
        Action<PlayerModel> m_OnLoadSkin;
        string m_PrefabPath;
        public GameObject modelObj;
        Dictionary<string, Transform> m_MBoneDic;
        bool m_PrefabLoading;
        /// <summary>
        /// Raised on each new skin so that part loads from an older request are ignored.
        /// </summary>
        int m_LoadVersion;
        public GameObject playerObj;

        public void Init()
        {
            playerObj = new GameObject();

        }

        /// <summary>
        /// A skin name equal to the current one does nothing, and the new callbacks are then
        /// neither stored nor called. Otherwise the part counter restarts at zero before any new
        /// part can arrive.
        /// </summary>
        public void ChangeSkin(string skinName, Action<PlayerModel> onLoadModel = null, Action<PlayerModel> onLoadSkin = null)
        {
            if (modelName != skinName)
            {
                m_LoadModelCount = 0;
                m_LoadVersion++;
                modelName = skinName;
                m_OnLoadModel = onLoadModel;
                m_OnLoadSkin = onLoadSkin;
                InitModel();
            }
        }

        void InitModel()
        {
            string newPrefabPath;
            // Any case-insensitive f_ anywhere in the name picks the female prefab: npc_F_02 gives
            // modelf, while m_03 gives modelm.
            if (modelName.IndexOf("f_", StringComparison.OrdinalIgnoreCase) != -1)
            {
                newPrefabPath = "prefab/modelf.prefab";
            }
            else
            {
                newPrefabPath = "prefab/modelm.prefab";
            }

            // A different prefab replaces the old instance and is loaded. Parts are requested only
            // after its bones are indexed.
            if (newPrefabPath != m_PrefabPath)
            {
                if (modelObj != null)
                {
                    UnityEngine.Object.Destroy(modelObj);
                }
                m_PrefabPath = newPrefabPath;
                m_PrefabLoading = true;
                //加载原始模型
                ResManager.Instance.Load(m_PrefabPath, ResItemType.AssetList,
                    delegate (ResLoadItem resItem)
                    {
                        m_PrefabLoading = false;
                        modelObj = (GameObject)UnityEngine.Object.Instantiate(resItem.assetArr[0]);
                        modelObj.transform.parent = playerObj.transform;
                        InitBoneDict();
                    });
            }
            else if (!m_PrefabLoading)
            {
                // If the same prefab is already in place, parts load straight away. If that prefab
                // is still loading, nothing is requested here, because its pending callback runs
                // InitBoneDict, which calls LoadSkin with the modelName current at that time.
                LoadSkin();
            }
        }

        void InitBoneDict()
        {
            if (m_MBoneDic != null)
            {
                m_MBoneDic.Clear();
                m_MBoneDic = null;
            }
            // GetComponentsInChildren includes boneRoot itself, and when a name repeats only the
            // first transform found is kept. If the path is missing, no dictionary is built and
            // neither the model callback nor LoadSkin runs.
            var boneRoot = modelObj.transform.FindChild("Bone/Dummy001/Bip001");
            if (boneRoot != null)
            {
                var bones = boneRoot.GetComponentsInChildren<Transform>(true);
                var boneCount = bones.Length;
                m_MBoneDic = new Dictionary<string, Transform>(boneCount);
                for (int i = 0; i < boneCount; i++)
                {
                    var name = bones[i].name;
                    if (!m_MBoneDic.ContainsKey(name))
                    {
                        m_MBoneDic.Add(name, bones[i]);
                    }
                }
                if (m_OnLoadModel != null)
                {
                    // Cleared after the call so it fires only once per ChangeSkin.
                    m_OnLoadModel(this);
                    m_OnLoadModel = null;
                }
                LoadSkin();
            }

        }

        void LoadSkin()
        {
            // The six parts may finish in any order. OnLoadSkin stores them by arrival count, not
            // by part, and the combine order follows that.
            // Parts that arrive after a newer ChangeSkin are dropped.
            var version = m_LoadVersion;
            OnLoadFinsh onLoadPart = resItem => { if (version == m_LoadVersion) OnLoadSkin(resItem); };
            ResManager.Instance.Load(string.Format("model/char/{0}/{1}", modelName, "body_equip.model"), ResItemType.AssetList, onLoadPart);
            ResManager.Instance.Load(string.Format("model/char/{0}/{1}", modelName, "body_shoes.model"), ResItemType.AssetList, onLoadPart);
            ResManager.Instance.Load(string.Format("model/char/{0}/{1}", modelName, "body_under.model"), ResItemType.AssetList, onLoadPart);
            ResManager.Instance.Load(string.Format("model/char/{0}/{1}", modelName, "face_smile.model"), ResItemType.AssetList, onLoadPart);
            ResManager.Instance.Load(string.Format("model/char/{0}/{1}", modelName, "head_equip.model"), ResItemType.AssetList, onLoadPart);
            ResManager.Instance.Load(string.Format("model/char/{0}/{1}", modelName, "head_under.model"), ResItemType.AssetList, onLoadPart);
        }

        void OnLoadSkin(ResLoadItem resItem)
        {
            // The loaded asset itself is stored, not an instance, and Util.ChangeShader is applied
            // to it before the count advances.
            m_BodyPartArr[m_LoadModelCount] = (GameObject)resItem.assetArr[0];
            Util.ChangeShader(m_BodyPartArr[m_LoadModelCount], "Mobile/Diffuse");
            m_LoadModelCount++;

            if (m_LoadModelCount >= BodyPartNum)
            {
                InitSkin();
            }
        }

        /// <summary>
        /// Replaces any previous Body with a new object under playerObj, rotated 270 degrees about
        /// X.
        /// </summary>
        void InitSkin()
        {
            if (m_BodyObj != null)
            {
                UnityEngine.Object.Destroy(m_BodyObj);
                m_BodyObj = null;
            }
            m_BodyObj = new GameObject();
            m_BodyObj.name = "Body";
            m_BodyObj.transform.parent = playerObj.transform;
            m_BodyObj.transform.rotation = Quaternion.Euler(270, 0, 0);
            m_SkinnedMeshRenderer = m_BodyObj.AddComponent<SkinnedMeshRenderer>();

            var myCombine = new List<CombineInstance>();
            var myMaterial = new List<Material>();
            var boneList = new List<Transform>();

            // Each SkinnedMeshRenderer in each part adds one combine entry and all of its shared
            // materials, in array order, which keeps the materials lined up with the submeshes
            // built below. Part bones are mapped by name onto the prefab skeleton, and names
            // missing from it are skipped.
            for (var i = 0; i < m_BodyPartArr.Length; i++)
            {
                var renderArray = m_BodyPartArr[i].GetComponentsInChildren<SkinnedMeshRenderer>(true);
                if (renderArray == null || renderArray.Length == 0)
                {
                    continue;
                }
                for (var j = 0; j < renderArray.Length; j++)
                {
                    var render = renderArray[j];

                    CombineInstance ci = new CombineInstance();
                    ci.mesh = render.sharedMesh;
                    myCombine.Add(ci);
                    myMaterial.AddRange(render.sharedMaterials);

                    Transform[] boneArray = render.bones;
                    for (var t = 0; t < boneArray.Length; t++)
                    {
                        var boneName = boneArray[t].name;
                        if (m_MBoneDic.ContainsKey(boneName))
                        {
                            boneList.Add(m_MBoneDic[boneName]);
                        }
                    }
                }
            }

            if (null != m_SkinnedMeshRenderer.sharedMesh)
            {
                m_SkinnedMeshRenderer.sharedMesh.Clear();
            }
            else
            {
                m_SkinnedMeshRenderer.sharedMesh = new Mesh();
            }

            // With mergeSubMeshes false, each entry stays its own submesh, so the submeshes match
            // the material list. With useMatrices false, each part's transform is ignored.
            m_SkinnedMeshRenderer.sharedMesh.CombineMeshes(myCombine.ToArray(), false, false);
            m_SkinnedMeshRenderer.materials = myMaterial.ToArray();

            // Bones are assigned only if one prefab bone was found for each bind pose. A skipped
            // name leaves the list short, and the renderer then keeps no bones.
            if (boneList.Count == m_SkinnedMeshRenderer.sharedMesh.bindposes.Length)
            {
                m_SkinnedMeshRenderer.bones = boneList.ToArray();
            }

            // Fires once, after the merged mesh and materials are set.
            if (m_OnLoadSkin != null)
            {
                m_OnLoadSkin(this);
                m_OnLoadSkin = null;
            }
        }

        /// <summary>
        /// Works only after InitSkin has created the renderer. Reading materials returns this
        /// renderer's own instances, so the gray shader and white tint change only this character.
        /// </summary>
        public void Gray()
        {
            var materials = m_SkinnedMeshRenderer.materials;
            for (var i = 0; i < materials.Length; i++)
            {
                materials[i].shader = Shader.Find("Custom/GrayShader");
                materials[i].SetColor("_Color", Color.white);
            }
        }

        /// <summary>
        /// Show and Hide toggle only the merged Body, not the prefab instance or playerObj.
        /// </summary>
        public void Hide()
        {
            if (m_BodyObj != null)
                m_BodyObj.SetActive(false);
        }

        public void Show()
        {
            if (m_BodyObj != null)
                m_BodyObj.SetActive(true);
        }
    }
}
