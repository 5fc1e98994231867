/*
 * Caches the shaders of one AssetBundle by name and finds shaders by name. Names missing from the
 * cache fall back to Shader.Find. Init has to run before FindShader can hit the cache.
 */
using Assets.Scripts.Utils;
using UnityEngine;
using System.Collections.Generic;

namespace Assets.Scripts.Manager
{
    public class ShaderManager : Singleton<ShaderManager>
    {
        private Dictionary<string, Shader> m_ShaderDict = new Dictionary<string, Shader>();

        public void Init(AssetBundle ab)
        {
            // Cleared first, so a null bundle leaves an empty cache and every lookup goes to
            // Shader.Find.
            m_ShaderDict.Clear();
            if (null == ab)
            {
                return;
            }

            foreach (Shader st in ab.LoadAllAssets<Shader>())
            {
                // With duplicate names, the shader loaded last wins.
                m_ShaderDict[st.name] = st;
            }


            // Warms up all loaded shaders once, after the bundle's shaders are cached.
            Shader.WarmupAllShaders();
        }

        /// <summary>
        /// </summary>
        /// <param name="shaderName"></param>
        /// <returns></returns>
        public Shader FindShader(string shaderName)
        {
            Shader s = null;
            if (m_ShaderDict.TryGetValue(shaderName, out s))
            {
                return s;
            }
            s = Shader.Find(shaderName);
            return s;
        }

        public void RefreshShaders(GameObject go)
        {
        }
    }
}
