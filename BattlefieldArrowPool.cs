/*
 * Draws up to 365 arrows as one mesh owned by this GameObject, so all arrows share one renderer
 * and one material. Awake builds fixed vertex, UV and triangle arrays sized for every slot.
 * ApplyArrow claims a free slot and paints its colour into the UV array, and UpdateArrowAvatar
 * rewrites that slot's eight vertices from a position and a velocity. LateUpdate uploads all three
 * arrays to the mesh each frame. Callers keep the slot index that ApplyArrow returns and pass it
 * back, and a slot whose vertices are all zero has no area and draws nothing.
 */
using UnityEngine;

public class BattlefieldArrowPool : MonoBehaviour
{
	/// <summary>
	/// Half the drawn length: UpdateArrowAvatar places vertices at plus and minus this distance
	/// along the velocity, so an arrow spans 3.332 units.
	/// </summary>
	private const float ARROW_LENGTH		= 1.666f;						// 印长
    /// <summary>
    /// Scales the side vectors. For a velocity along +X the flat quad reaches about 0.45 units to
    /// each side and the upright quad about 0.20 (see UpdateArrowAvatar).
    /// </summary>
    private const float ARROW_WIDTH = 0.27f;						// 印宽
    /// <summary>
    /// Sets the size of every per-vertex array: 365 × 8 = 2920 vertices and UVs, and 365 × 24 =
    /// 8760 triangle indices.
    /// </summary>
    private const int ARROW_COUNT = 365;						// 最大同屏印数量
	private const int VERTICES_COUNT_PER_ARROW   = 8;					// 单印顶点数
    private const int UV_COUNT_PER_ARROW         = 8;					// 单印UV数
    /// <summary>
    /// Eight triangles because each arrow is two quads, and each quad is listed twice, once per
    /// winding, so it shows from both sides.
    /// </summary>
    private const int TRIANGLES_COUNT_PER_ARROW  = 8;					// 单印三角形
    private const int VERTICE_PER_TRIANGLE       = 3;					// 每个三角形几个顶点

    public float m_fG = 98f;
    /// <summary>
    /// Each value selects a cell of the texture atlas in _setUV: red is the top-left quarter, blue
    /// the bottom-left quarter, and AC_Super the right half.
    /// </summary>
    public enum eArrowColor
    {
        AC_RED		= 0,
        AC_BLUE		= 1,
        AC_Super        //黑金
    }

    private MeshFilter m_kMeshFilter;
    private Mesh m_mesh;
    private Vector3[] m_ArrowVertices;
    private Vector2[] m_ArrowUV;
    private int[] m_ArrowTriangles;
    private bool[] m_bArrowIsUsed;
    private Vector3 kTempCalc1;			// 临时计算变量
    private Vector3 kTempCalc2;			// 临时计算变量
    private Vector3 kArrowVel;			// 箭矢速度，重复计算万一出问题调试的时候还得跪在那里看矢量，特做中间变量
    /// <summary>
    /// +Z is used as the ground normal; UpdateArrowAvatar crosses the velocity with it to get the
    /// arrow's sideways axis.
    /// </summary>
    private Vector3 GROUND_NORMAL_VECTOR        = new Vector3(0, 0, 1);					// 地面法向
    /// <summary>
    /// Each UV table lists a cell's corners as bottom-left, top-left, top-right, bottom-right, and
    /// _setUV reorders them per vertex.
    /// </summary>
    private Vector2[] ms_kArrUVBlue = new Vector2[] {new Vector2(0f, 0f), 
                                                     new Vector2(0f, 0.5f), 
                                                     new Vector2(0.5f, 0.5f), 
                                                     new Vector2(0.5f, 0f)};

    private Vector2[] ms_kArrUVRed = new Vector2[]{new Vector2( 0.0f,	0.5f ),  
                                                    new Vector2( 0.0f,	1f ),  
                                                    new Vector2( 0.5f,	1f ),  
                                                    new Vector2( 0.5f,	0.5f )};

    private Vector2[] ms_kArrSuper = new Vector2[]{new Vector2( 0.5f,	0f ),  
                                                    new Vector2( 0.5f,	1f ),  
                                                    new Vector2( 1.0f,	1f ),  
                                                    new Vector2( 1.0f,	0f )};

    void Awake()
    {
        GROUND_NORMAL_VECTOR.Normalize();

        // 初始化顶点
        m_ArrowVertices = new Vector3[ VERTICES_COUNT_PER_ARROW * ARROW_COUNT ];
        for( int i = 0; i < VERTICES_COUNT_PER_ARROW * ARROW_COUNT; ++i )
        {
            // Zeroed vertices make every slot a degenerate, invisible quad until UpdateArrowAvatar
            // positions it.
            m_ArrowVertices[i] = Vector3.zero;
        }

        // 初始化UV
        m_ArrowUV = new Vector2[ UV_COUNT_PER_ARROW * ARROW_COUNT ];
        for (int i = 0; i < ARROW_COUNT; ++i)
        {
            // Every slot starts with the red cell, and ApplyArrow overwrites it with the requested
            // colour.
            _setUV(i, eArrowColor.AC_RED);
        }

        // 初始化三角形
        m_ArrowTriangles = new int[ TRIANGLES_COUNT_PER_ARROW * VERTICE_PER_TRIANGLE * ARROW_COUNT ];
        // nArrIndex is the 24 indices one arrow occupies, so arrow i's triangles begin at i × 24
        // and reference vertices i × 8 to i × 8 + 7.
        int nArrIndex = VERTICE_PER_TRIANGLE * TRIANGLES_COUNT_PER_ARROW;
        for( int i = 0; i < ARROW_COUNT; ++i )
        {
            // Indices 0-11 cover the first quad (vertices 0-3), split along the 1-2 diagonal, with
            // each triangle listed in both windings so back-face culling hides neither side.
            m_ArrowTriangles[i*nArrIndex+0] = i * VERTICES_COUNT_PER_ARROW + 0;
            m_ArrowTriangles[i*nArrIndex+1] = i * VERTICES_COUNT_PER_ARROW + 1;
            m_ArrowTriangles[i*nArrIndex+2] = i * VERTICES_COUNT_PER_ARROW + 2;
            m_ArrowTriangles[i*nArrIndex+3] = i * VERTICES_COUNT_PER_ARROW + 0;
            m_ArrowTriangles[i*nArrIndex+4] = i * VERTICES_COUNT_PER_ARROW + 2;
            m_ArrowTriangles[i*nArrIndex+5] = i * VERTICES_COUNT_PER_ARROW + 1;

            m_ArrowTriangles[i*nArrIndex+6] = i * VERTICES_COUNT_PER_ARROW + 1;
            m_ArrowTriangles[i*nArrIndex+7] = i * VERTICES_COUNT_PER_ARROW + 3;
            m_ArrowTriangles[i*nArrIndex+8] = i * VERTICES_COUNT_PER_ARROW + 2;
            m_ArrowTriangles[i*nArrIndex+9] = i * VERTICES_COUNT_PER_ARROW + 1;
            m_ArrowTriangles[i*nArrIndex+10] = i * VERTICES_COUNT_PER_ARROW + 2;
            m_ArrowTriangles[i*nArrIndex+11] = i * VERTICES_COUNT_PER_ARROW + 3;

            // Indices 12-23 do the same for the second quad (vertices 4-7), split along the 4-7
            // diagonal.
            m_ArrowTriangles[i*nArrIndex+12] = i * VERTICES_COUNT_PER_ARROW + 5;
            m_ArrowTriangles[i*nArrIndex+13] = i * VERTICES_COUNT_PER_ARROW + 4;
            m_ArrowTriangles[i*nArrIndex+14] = i * VERTICES_COUNT_PER_ARROW + 7;
            m_ArrowTriangles[i*nArrIndex+15] = i * VERTICES_COUNT_PER_ARROW + 5;
            m_ArrowTriangles[i*nArrIndex+16] = i * VERTICES_COUNT_PER_ARROW + 7;
            m_ArrowTriangles[i*nArrIndex+17] = i * VERTICES_COUNT_PER_ARROW + 4;

            m_ArrowTriangles[i*nArrIndex+18] = i * VERTICES_COUNT_PER_ARROW + 4;
            m_ArrowTriangles[i*nArrIndex+19] = i * VERTICES_COUNT_PER_ARROW + 6;
            m_ArrowTriangles[i*nArrIndex+20] = i * VERTICES_COUNT_PER_ARROW + 7;
            m_ArrowTriangles[i*nArrIndex+21] = i * VERTICES_COUNT_PER_ARROW + 4;
            m_ArrowTriangles[i*nArrIndex+22] = i * VERTICES_COUNT_PER_ARROW + 7;
            m_ArrowTriangles[i*nArrIndex+23] = i * VERTICES_COUNT_PER_ARROW + 6;
        }

        // 标记以被使用的箭矢
        m_bArrowIsUsed = new bool[ARROW_COUNT];
        for( int i = 0; i < ARROW_COUNT; ++i )
        {
            m_bArrowIsUsed[i] = false;
        }

        // 创建组件和赋值
        m_kMeshFilter = gameObject.AddComponent<MeshFilter>();
        gameObject.AddComponent<MeshRenderer>();

        // With no mesh assigned yet, MeshFilter.mesh creates a new mesh and assigns it, and m_mesh
        // holds that mesh for all later uploads.
        m_mesh = m_kMeshFilter.mesh;

        gameObject.renderer.material = new Material( Shader.Find( "Unlit/Transparent" ) );
        // The texture is an atlas, and the ms_kArr* UV tables select its cells.
        gameObject.renderer.material.mainTexture = Singleton<AssetLoader>.Instance().LoadTexture2D("JIAN");
    }

    /// <summary>
    /// Writes one slot's eight UVs from the colour's atlas cell. The front vertices (0, 1, 4, 5)
    /// get the cell's right edge and the tail vertices (2, 3, 6, 7) get its left edge. The second
    /// quad's top and bottom order is the reverse of the first quad's. For AC_RED, vertex 0 gets
    /// (0.5, 0.5) and vertex 2 gets (0, 0.5). An enum value outside the three cases leaves the
    /// slot's UVs unchanged.
    /// </summary>
    private void _setUV(int nArrowIndex, eArrowColor eClr)
    {
        Vector2[] UVs = null;
        int nCurrArrowInex;
        switch (eClr)
        {
            case eArrowColor.AC_RED:
                UVs = ms_kArrUVRed;
                break;
            case eArrowColor.AC_BLUE:
                UVs = ms_kArrUVBlue;
                break;
            case eArrowColor.AC_Super:
                UVs = ms_kArrSuper;
                break;
        }
        if (UVs == null)
        {
            return;
        }

        nCurrArrowInex = nArrowIndex;
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 0] = new Vector2(UVs[3].x, UVs[3].y);
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 1] = new Vector2(UVs[2].x, UVs[2].y);
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 2] = new Vector2(UVs[0].x, UVs[0].y);
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 3] = new Vector2(UVs[1].x, UVs[1].y);
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 4] = new Vector2(UVs[2].x, UVs[2].y);
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 5] = new Vector2(UVs[3].x, UVs[3].y);
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 6] = new Vector2(UVs[1].x, UVs[1].y);
        m_ArrowUV[nCurrArrowInex * UV_COUNT_PER_ARROW + 7] = new Vector2(UVs[0].x, UVs[0].y);
    }
	
	void Start()
    {
        // 初始化位置
        gameObject.transform.position = Vector3.zero;

        SingleCalcBound();
	}

    void LateUpdate()
    {
        // Runs after every Update, so vertex changes made during this frame's Update calls reach
        // the mesh in the same frame.
        UpdateMeshData();
    }

    // 强制计算包围盒用，计算好之后可以放心的赋值正确顶点信息
    private void SingleCalcBound()
    {
        //计算包围盒的时候设置足够大的点，400*400，超过这个范围的箭矢不会被显示出来，赋值正确的顶点数据
        m_ArrowVertices[0].Set(200, 0, 200);
        m_ArrowVertices[1].Set(200, 0, -200);
        m_ArrowVertices[2].Set(-200, 0, 200);
        m_ArrowVertices[3].Set(-200, 0, -200);

        m_ArrowVertices[4].Set(200, 200, 200);
        m_ArrowVertices[5].Set(200, 200, -200);
        m_ArrowVertices[6].Set(-200, 200, 200);
        m_ArrowVertices[7].Set(-200, 200, -200);

        // RecalculateBounds reads the mesh's own vertices, not m_ArrowVertices, so the temporary
        // corners must be uploaded first.
        UpdateMeshData();

        // The bounds now span x and z from -200 to 200 and y from 0 to 200, taken from slot 0's
        // temporary corners.
        m_mesh.RecalculateBounds();

        // Slot 0 is reset to zero vertices and uploaded again, so it draws nothing until
        // ApplyArrow and UpdateArrowAvatar use it.
        for (int i = 0; i < VERTICES_COUNT_PER_ARROW; ++i)
        {
            m_ArrowVertices[i] = Vector3.zero;
        }
        UpdateMeshData();
    }

    private void UpdateMeshData()
    {
        // The whole arrays are copied on each call, so the cost does not depend on how many slots
        // are in use. Vertices are assigned before triangles so the index array never refers past
        // the vertex count, which matters on the first upload into the empty mesh.
        m_mesh.vertices = m_ArrowVertices;
        m_mesh.uv = m_ArrowUV;
        m_mesh.triangles = m_ArrowTriangles;
    }

    /// <summary>
    /// Claims the lowest-numbered free slot by linear scan, marks it used and sets its colour, and
    /// returns -1 when all 365 are taken. The slot's vertices are left as they are until
    /// UpdateArrowAvatar runs.
    /// </summary>
    public int ApplyArrow(eArrowColor eClr)
    {
        int nRet = -1;
        for( int i = 0; i < ARROW_COUNT; ++i )
        {
            if( m_bArrowIsUsed[i] == false )
            {
                m_bArrowIsUsed[i] = true;
                nRet = i;
                _setUV(i, eClr);
                break;
            }
        }

        return nRet;
    }

    public void UpdateArrowAvatar( int nArrowID, Vector3 kPosition, Vector3 kVel )
    {
        // Unclaimed slots and the -1 returned by a full pool are ignored here.
        if( !ArrowIDIsValid( nArrowID ) )
        {
            return;
        }
        // Only the direction of kVel matters. A zero velocity normalizes to zero and puts all
        // eight vertices on kPosition.
        kArrowVel = kVel.normalized;

		kTempCalc1		= Vector3.zero;
		kTempCalc2		= Vector3.zero;

		kArrowVel		*= ARROW_LENGTH;
		// Example for kVel along +X: kArrowVel = (1.666, 0, 0), and its cross with (0, 0, 1) is
		// (0, -1.666, 0), scaled to (0, -0.450, 0). Crossing that with kArrowVel gives (0, 0,
		// 0.749), scaled to (0, 0, 0.202). The two side vectors are perpendicular to each other
		// and to the arrow. A velocity parallel to GROUND_NORMAL_VECTOR gives zero side vectors
		// and a zero-width arrow.
		kTempCalc1		= Vector3.Cross( kArrowVel, GROUND_NORMAL_VECTOR );
		kTempCalc1		*= ARROW_WIDTH;
		kTempCalc2		= Vector3.Cross( kTempCalc1, kArrowVel );
		kTempCalc2		*= ARROW_WIDTH;

		//0--2
		//|  |
		//|  |
		//1--3

		m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 0] = kPosition + ( kArrowVel + kTempCalc1 );
		m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 1] = kPosition + ( kArrowVel + -kTempCalc1 );
		m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 2] = kPosition + ( -kArrowVel + kTempCalc1 );
		m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 3] = kPosition + ( -kArrowVel + -kTempCalc1 );
        // Vertices 4-7 repeat the 0-3 layout with kTempCalc2 as the side axis, forming the second
        // quad.
        m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 4] = kPosition + (kArrowVel + kTempCalc2);
        m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 5] = kPosition + (kArrowVel + -kTempCalc2);
        m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 6] = kPosition + (-kArrowVel + kTempCalc2);
        m_ArrowVertices[nArrowID * VERTICES_COUNT_PER_ARROW + 7] = kPosition + (-kArrowVel + -kTempCalc2);
    }

    public bool ArrowIDIsValid( int nArrowID )
    {
        // The range is checked before m_bArrowIsUsed is indexed, so out-of-range IDs return false
        // instead of throwing; an in-range slot counts as valid only after ApplyArrow has claimed
        // it.
        if( nArrowID < 0 || nArrowID >= ARROW_COUNT || m_bArrowIsUsed[nArrowID] == false )
        {
            return false;
        }
        return true;
    }
}
