/*
 * Draws up to 200 flat textured dots as quads of one shared mesh on this object. Start builds
 * fixed UVs and triangle indices for every slot. A caller reserves a slot with AllocDot, moves its
 * quad with UpdateDotPosition and frees it with ReleaseDot or ReleaseAll. LateUpdate copies the
 * arrays into the mesh each frame. Slot i owns vertices 4i to 4i+3, so a free slot is simply a
 * quad collapsed to the origin.
 */
using UnityEngine;

public class GuideLines : MonoBehaviour
{
	private const int SHADOW_COUNT = 200;
	private const int UV_PER_SHADOW = 4;
	private const int VERTICE_PER_SHADOW = 4;
	private const int TRIANGLE_PER_SHADOW = 2;
	private const int VERTICE_PER_TRIANGLE = 3;
	private const float COUNT_PER_TEXTURE = 4f;

	/// <summary>
	/// Per-slot allocation flags. m_ShadowUsegeCount tracks how many are true, because it changes
	/// only when a flag flips.
	/// </summary>
	private bool[] m_bShadowUsed;
	private int m_ShadowUsegeCount;
	/// <summary>
	/// The vertex, UV and index arrays are shared by all slots and are copied into the mesh as a
	/// whole on every update.
	/// </summary>
	private Vector3[] m_vertices;
	private Vector2[] m_UVTemp;
	private int[] m_triangles;
	private Mesh m_mesh;

	public int INVALID_SHADOW_ID = -1;
	public float SHADOW_POSITION_Y = 1f;
	public float DOT_RADIUS = 1.5f;
	public float DOT_COUNT = 0.2f;

	private void Start()
	{
		gameObject.transform.position = Vector3.zero;
		gameObject.AddComponent<MeshFilter>();
		gameObject.AddComponent<MeshRenderer>();

		m_bShadowUsed = new bool[SHADOW_COUNT];
		for (int i = 0; i < SHADOW_COUNT; i++)
		{
			m_bShadowUsed[i] = false;
		}
		m_ShadowUsegeCount = 0;

		MeshFilter meshFilter = gameObject.GetComponent<MeshFilter>();
		m_mesh = meshFilter.mesh;

		m_vertices = new Vector3[SHADOW_COUNT * VERTICE_PER_SHADOW];
		m_UVTemp = new Vector2[SHADOW_COUNT * UV_PER_SHADOW];
		for (int i = 0; i < SHADOW_COUNT; i++)
		{
			// Slot 3 fills UVs 12 to 15. The corner order matches UpdateDotPosition, so u follows
			// x and v follows z.
			int uvIndex = GetUVIndexByShadowIndex(i);
			m_UVTemp[uvIndex].Set(0f, 0f);
			m_UVTemp[uvIndex + 1].Set(0f, 1f);
			m_UVTemp[uvIndex + 2].Set(1f, 1f);
			m_UVTemp[uvIndex + 3].Set(1f, 0f);
		}

		m_triangles = new int[SHADOW_COUNT * TRIANGLE_PER_SHADOW * VERTICE_PER_TRIANGLE];
		for (int i = 0; i < SHADOW_COUNT; i++)
		{
			// Slot 3 writes indices 18 to 23 as triangles (12,13,14) and (12,14,15), which splits
			// its quad along the 12–14 diagonal.
			int triangleIndex = GetTriagleArrayIndexByShadowIndex(i);
			int verticeIndex = GetVerticeIndexByShadowIndex(i);
			m_triangles[triangleIndex] = verticeIndex;
			m_triangles[triangleIndex + 1] = verticeIndex + 1;
			m_triangles[triangleIndex + 2] = verticeIndex + 2;
			m_triangles[triangleIndex + 3] = verticeIndex;
			m_triangles[triangleIndex + 4] = verticeIndex + 2;
			m_triangles[triangleIndex + 5] = verticeIndex + 3;
		}

		gameObject.renderer.material = new Material(Shader.Find("Unlit/Transparent"));
		gameObject.renderer.material.mainTexture = (Texture)Singleton<AssetLoader>.Instance().LoadTexture2D("Common/Texture/guide_dot_tex");

		// This needs m_mesh and all three arrays, so it must stay after their setup.
		SingleCalcBound();
	}

	private void LateUpdate()
	{
		// Running after every Update means dot moves made this frame show in the same frame.
		UpdateAllDataToMesh();
	}

	// Stretches the mesh to a large box once so its bounds cover the whole map, then clears it.
	private void SingleCalcBound()
	{
		// These eight vertices belong to slots 0 and 1. They are zeroed again before any dot can
		// be allocated, because Start runs first.
		m_vertices[0].Set(200f, 0f, 200f);
		m_vertices[1].Set(200f, 0f, -200f);
		m_vertices[2].Set(-200f, 0f, 200f);
		m_vertices[3].Set(-200f, 0f, -200f);
		m_vertices[4].Set(200f, 200f, 200f);
		m_vertices[5].Set(200f, 200f, -200f);
		m_vertices[6].Set(-200f, 200f, 200f);
		m_vertices[7].Set(-200f, 200f, -200f);
		UpdateAllDataToMesh();
		m_mesh.RecalculateBounds();

		for (int i = 0; i < 8; i++)
		{
			m_vertices[i] = Vector3.zero;
		}
		UpdateAllDataToMesh();
	}

	private void UpdateAllDataToMesh()
	{
		m_mesh.vertices = m_vertices;
		m_mesh.uv = m_UVTemp;
		m_mesh.triangles = m_triangles;
	}

	/// <summary>
	/// A first-free scan, so freed IDs are reused lowest first. It returns -1 once all 200 slots
	/// are taken. A new slot keeps zeroed vertices until UpdateDotPosition places it.
	/// </summary>
	public int AllocDot()
	{
		for (int i = 0; i < SHADOW_COUNT; i++)
		{
			if (!m_bShadowUsed[i])
			{
				m_bShadowUsed[i] = true;
				m_ShadowUsegeCount++;
				return i;
			}
		}
		return -1;
	}

	public void UpdateDotPosition(int nShadowID, Vector3 vShadowPosition)
	{
		// Out-of-range or unallocated IDs are ignored, including -1 from a failed AllocDot.
		if (nShadowID < 0 || nShadowID >= SHADOW_COUNT)
		{
			return;
		}
		if (!m_bShadowUsed[nShadowID])
		{
			return;
		}

		// The input y is ignored and every dot sits at SHADOW_POSITION_Y. For centre (10, y, 5)
		// and radius 1.5, the corners are at x 8.5 or 11.5 and z 3.5 or 6.5, a 3 by 3 square.
		float height = SHADOW_POSITION_Y;
		int verticeIndex = GetVerticeIndexByShadowIndex(nShadowID);
		m_vertices[verticeIndex].Set(vShadowPosition.x - DOT_RADIUS, height, vShadowPosition.z - DOT_RADIUS);
		m_vertices[verticeIndex + 1].Set(vShadowPosition.x - DOT_RADIUS, height, vShadowPosition.z + DOT_RADIUS);
		m_vertices[verticeIndex + 2].Set(vShadowPosition.x + DOT_RADIUS, height, vShadowPosition.z + DOT_RADIUS);
		m_vertices[verticeIndex + 3].Set(vShadowPosition.x + DOT_RADIUS, height, vShadowPosition.z - DOT_RADIUS);
	}

	public void ReleaseAll()
	{
		// This is null until Start has run, so an earlier call does nothing.
		if (m_bShadowUsed == null)
		{
			return;
		}
		for (int i = 0; i < SHADOW_COUNT; i++)
		{
			ReleaseDot(i);
		}
	}

	public void ReleaseDot(int nShadowID)
	{
		if (nShadowID < 0 || nShadowID >= SHADOW_COUNT)
		{
			return;
		}
		if (!m_bShadowUsed[nShadowID])
		{
			return;
		}

		// Collapsing the four vertices to the origin gives a zero-area quad, which stops drawing
		// at the next LateUpdate.
		for (int i = 0; i < VERTICE_PER_SHADOW; i++)
		{
			m_vertices[GetVerticeIndexByShadowIndex(nShadowID) + i].Set(0f, 0f, 0f);
		}
		m_bShadowUsed[nShadowID] = false;
		m_ShadowUsegeCount--;
	}

	private int GetVerticeIndexByShadowIndex(int nShadowIndex)
	{
		return nShadowIndex * VERTICE_PER_SHADOW;
	}

	private int GetTriagleArrayIndexByShadowIndex(int nShadowIndex)
	{
		return nShadowIndex * TRIANGLE_PER_SHADOW * VERTICE_PER_TRIANGLE;
	}

	private int GetUVIndexByShadowIndex(int nShadowIndex)
	{
		return nShadowIndex * UV_PER_SHADOW;
	}
}
