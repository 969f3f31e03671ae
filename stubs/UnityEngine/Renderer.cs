// Part of the Unity engine stand-in: renderers and meshes hold their values; nothing is drawn.
// Mesh combining is real (vertices moved by each part's matrix).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Behaviour
    {
        Material m_material;
        Material[] m_materials;

        public bool castShadows;
        public bool receiveShadows;
        public int sortingOrder;

        public Material sharedMaterial { get { return m_material; } set { m_material = value; } }
        /// <summary>
        /// Unlike Unity, which gives each renderer its own copy of the shared material on first
        /// read, this getter returns the shared material itself.
        /// </summary>
        public Material material
        {
            get { return m_material; }
            set { m_material = value; if (m_materials != null && m_materials.Length > 0) m_materials[0] = value; }
        }
        public Material[] materials
        {
            get { return m_materials ?? (m_material == null ? new Material[0] : new Material[] { m_material }); }
            set { m_materials = value; m_material = value != null && value.Length > 0 ? value[0] : null; }
        }
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }

        /// <summary>
        /// Only the mesh size times lossyScale around the transformed centre, with rotation
        /// ignored, unlike the world-space box Unity gives.
        /// </summary>
        public virtual Bounds bounds
        {
            get
            {
                MeshFilter f = GetComponent<MeshFilter>();
                Vector3 s = transform.lossyScale;
                if (f != null && f.sharedMesh != null)
                {
                    Bounds b = f.sharedMesh.bounds;
                    return new Bounds(transform.TransformPoint(b.center), Vector3.Scale(b.size, s));
                }
                return new Bounds(transform.position, Vector3.zero);
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones;

        // The current pose is the shared mesh itself: no bones are animated.
        public void BakeMesh(Mesh mesh)
        {
            if (sharedMesh == null) { mesh.Clear(); return; }
            mesh.vertices = (Vector3[])sharedMesh.vertices.Clone();
            mesh.uv = (Vector2[])sharedMesh.uv.Clone();
            mesh.triangles = (int[])sharedMesh.triangles.Clone();
            mesh.RecalculateBounds();
        }
    }

    public class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; } }
        /// <summary>
        /// Hands out the shared mesh itself, creating an empty one when none is set, whereas Unity
        /// copies the shared mesh on first read.
        /// </summary>
        public Mesh mesh { get { if (m_mesh == null) m_mesh = new Mesh(); return m_mesh; } set { m_mesh = value; } }
    }

    public class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0];
        Vector2[] m_uv = new Vector2[0];
        int[] m_triangles = new int[0];
        Color[] m_colors = new Color[0];
        Vector3[] m_normals = new Vector3[0];
        Bounds m_bounds;

        public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])m_uv.Clone(); } set { m_uv = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }
        public int[] triangles { get { return (int[])m_triangles.Clone(); } set { m_triangles = value == null ? new int[0] : (int[])value.Clone(); } }
        public Color[] colors { get { return (Color[])m_colors.Clone(); } set { m_colors = value == null ? new Color[0] : (Color[])value.Clone(); } }
        public Vector3[] normals { get { return (Vector3[])m_normals.Clone(); } set { m_normals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
        public int vertexCount { get { return m_vertices.Length; } }
        public Bounds bounds { get { return m_bounds; } set { m_bounds = value; } }

        public void Clear()
        {
            m_vertices = new Vector3[0]; m_uv = new Vector2[0]; m_triangles = new int[0];
            m_colors = new Color[0]; m_normals = new Vector3[0]; m_bounds = new Bounds();
        }
        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0) { m_bounds = new Bounds(); return; }
            Bounds b = new Bounds(m_vertices[0], Vector3.zero);
            foreach (Vector3 v in m_vertices) b.Encapsulate(v);
            m_bounds = b;
        }
        /// <summary>
        /// Empty in this stub: normals keep whatever was set, whereas Unity recomputes them from
        /// the triangles.
        /// </summary>
        public void RecalculateNormals() { }
        public void MarkDynamic() { }

        /// <summary>
        /// In this stub subMeshIndex is ignored and normals and colors are not combined, unlike
        /// Unity.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            List<Vector3> verts = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<int> tris = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null) continue;
                int baseIndex = verts.Count;
                foreach (Vector3 v in ci.mesh.m_vertices) verts.Add(ci.transform.MultiplyPoint(v));
                uvs.AddRange(ci.mesh.m_uv);
                foreach (int t in ci.mesh.m_triangles) tris.Add(baseIndex + t);
            }
            m_vertices = verts.ToArray();
            m_uv = uvs.ToArray();
            m_triangles = tris.ToArray();
            RecalculateBounds();
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    public class ParticleEmitter : Component
    {
        public bool enabled = true;
        public bool emit = true;
        public float minSize, maxSize, minEnergy, maxEnergy, minEmission, maxEmission;
        public void ClearParticles() { }
        public void Emit() { }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor = Color.gray;
        public static float fogDensity = 0.01f;
        public static float fogStartDistance;
        public static float fogEndDistance = 300f;
        public static FogMode fogMode = FogMode.ExponentialSquared;
        public static Color ambientLight = Color.gray;
    }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
    }
}
