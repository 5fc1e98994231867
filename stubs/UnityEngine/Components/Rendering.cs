// Stand-in for UnityEngine's rendering data: Material, Renderer (MeshRenderer, SkinnedMeshRenderer), Mesh
// and CombineInstance. They hold data only; nothing is drawn. As in the engine, Renderer.material(s)
// gives this renderer its own copies of shared materials on first read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public void SetColor(string name, Color value)
        {
            m_Colors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color c;
            return m_Colors.TryGetValue(name, out c) ? c : Color.white;
        }

        public void SetTexture(string name, Texture value)
        {
            m_Textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            Texture t;
            return m_Textures.TryGetValue(name, out t) ? t : null;
        }

        internal override Object CloneAsset()
        {
            return new Material(this);
        }
    }

    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        readonly HashSet<Material> m_Owned = new HashSet<Material>();

        public bool enabled { get; set; } = true;

        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { m_Materials = new Material[] { value }; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material material
        {
            get { return m_Materials.Length > 0 ? Own(0) : null; }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                {
                    Own(i);
                }
                return (Material[])m_Materials.Clone();
            }
            set { sharedMaterials = value; }
        }

        // Replaces slot i by this renderer's own copy unless it already holds one.
        Material Own(int i)
        {
            Material m = m_Materials[i];
            if (m != null && !m_Owned.Contains(m))
            {
                string baseName = m.name;
                m = new Material(m);
                m.name = baseName + " (Instance)";
                m_Materials[i] = m;
                m_Owned.Add(m);
            }
            return m;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
    }

    public sealed class Mesh : Object
    {
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public int subMeshCount { get; set; } = 1;

        public void Clear()
        {
            bindposes = new Matrix4x4[0];
            subMeshCount = 1;
        }

        // Without merging, each instance adds one submesh; bind poses are appended in order. The
        // instances' matrices are not applied (only useMatrices=false is called).
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            // Only bind poses are gathered; Unity's CombineMeshes also merges the vertices,
            // triangles and other geometry of each mesh.
            List<Matrix4x4> poses = new List<Matrix4x4>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null)
                {
                    continue;
                }
                poses.AddRange(ci.mesh.bindposes);
            }
            bindposes = poses.ToArray();
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }
    }
}
