/*
 * Draws up to MAX_ARROW_COUNT path arrows, one per troop slot, as strips in a single mesh on this
 * object. Each arrow follows a path shape from the CSVPathDef table. Awake loads three five-point
 * paths, creates the renderer with the arrow texture, and builds the UV and triangle layout once.
 * ShowArrow lays a slot's strip along a chosen path shifted to the troop. UpdateTroopPosition
 * re-spreads the texture so the troop falls at a fixed texture position, and EndPathState
 * collapses the strip. LateUpdate uploads the shared arrays every frame, so changes made by these
 * calls appear at the end of the frame.
 */
using UnityEngine;

public class PathArrow : MonoBehaviour
{
    /// <summary>
    /// Half the strip width: each side vertex sits this far from its path point, so the strip is 3
    /// units wide.
    /// </summary>
    private const float ARROW_WIDTH = 1.5f;
    private const float F_Y = 0.1f;
    private const float ARROW_TAIL = 0.5546f;
    /// <summary>
    /// Half of ARROW_TAIL. UpdateTroopPosition places the troop at this u, splitting the tail part
    /// of the texture (u 0 to 0.5546) into a behind half and an ahead half.
    /// </summary>
    private const float TAIL_ALPHA_0 = 0.5546f / 2f;
    private const int ZHANFA_COUNT = 3;
    private const int MAX_ARROW_COUNT = 5;
    private const string STR_ARROW_TEXTURE = "jiantou";
    private const int VERTICES_COUNT_PER_ARROW = 10;
    private const int POINT_COUNT_PER_ARROW = 5;
    private const int UV_COUNT_PER_ARROW = 10;

    /// <summary>
    /// Path points, one row per path, loaded from CSVPathDef at height F_Y.
    /// </summary>
    private Vector3[, ] m_csvPoint;

    private Mesh m_mesh;
    private Texture m_ArrowTexture;
    /// <summary>
    /// Each slot owns 12 vertices: indices 0 to 5 run along one side of the path and 6 to 11 along
    /// the other, so slot 2 starts at index 24.
    /// </summary>
    private Vector3[] m_ArrowVertices;
    private Vector2[] m_ArrowUV;
    private int[] m_ArrowTriangles;
    private Vector3 GROUND_NORMAL_VECTOR = new Vector3(0, 1, 0);

    /// <summary>
    /// Path points shifted by the troop's offset from this object; only UpdateTroopPosition reads
    /// these and m_kSegLength.
    /// </summary>
    private Vector3[, ] m_kTroopBasePoint;
    private float[, ] m_kSegLength;
    /// <summary>
    /// Length of the arrow head along the path. The strip is 2 * ARROW_WIDTH = 3 wide, and the head
    /// uses the last 0.4454 of the texture's width. So 3 * width * 0.4454 / height keeps the head
    /// at the texture's proportions; a 256 by 128 texture gives 3 * 0.8908 = 2.67.
    /// </summary>
    private float m_fArrowLength;

    /// <summary>
    /// GameObjInit must run before the head length is derived below, since it loads the texture
    /// that is read there.
    /// </summary>
    private void Awake()
    {
        CSVPointInit();

        GameObjInit();

        MeshInit();


        m_kSegLength = new float[MAX_ARROW_COUNT, POINT_COUNT_PER_ARROW - 1];
        m_kTroopBasePoint = new Vector3[MAX_ARROW_COUNT, POINT_COUNT_PER_ARROW];
        float fScale = (m_ArrowTexture.width * 0.4454f) / m_ArrowTexture.height;
        m_fArrowLength = 3 * fScale;
    }

    void LateUpdate()
    {
        UpdateMesh();
    }

    private void CSVPointInit()
    {
        m_csvPoint = new Vector3[ZHANFA_COUNT, 5];

        for (int i = 0; i < ZHANFA_COUNT; ++i)
        {
            // Row i holds item i + 1, so ShowArrow's nPath 1 reads row 0.
            CSVPathDef.Item kItem = CSVPathDef.Instance().GetItem(i + 1);

            m_csvPoint[(i), 0] = new Vector3(kItem.fx0, F_Y, kItem.fz0);
            m_csvPoint[(i), 1] = new Vector3(kItem.fx1, F_Y, kItem.fz1);
            m_csvPoint[(i), 2] = new Vector3(kItem.fx2, F_Y, kItem.fz2);
            m_csvPoint[(i), 3] = new Vector3(kItem.fx3, F_Y, kItem.fz3);
            m_csvPoint[(i), 4] = new Vector3(kItem.fx4, F_Y, kItem.fz4);
        }

    }

    private void GameObjInit()
    {
        gameObject.AddComponent<MeshRenderer>();
        // Reading .mesh gives this filter its own mesh instance, which all slots share.
        m_mesh = gameObject.AddComponent<MeshFilter>().mesh;

        gameObject.renderer.material = new Material(Shader.Find("Unlit/Transparent"));
        gameObject.renderer.material.mainTexture = (Texture)Singleton<AssetLoader>.Instance().LoadTexture2D(STR_ARROW_TEXTURE);
        m_ArrowTexture = gameObject.renderer.material.mainTexture;
    }

    private void MeshInit()
    {
        VerticesInit();
        UVInit();
        TrianglesInit();
    }

    private void VerticesInit()
    {
        m_ArrowVertices = new Vector3[(POINT_COUNT_PER_ARROW + 1) * 2 * MAX_ARROW_COUNT];
    }

    /// <summary>
    /// u rises in steps of 0.13865 for points 0 to 4, reaching 0.5546 at point 4. The tip vertex
    /// gets u 1, so the last quad, which ShowArrow makes the head, takes the remaining 0.4454 of
    /// the texture. The top row gets v 1 and the bottom row v 0.
    /// </summary>
    private void UVInit()
    {
        m_ArrowUV = new Vector2[(POINT_COUNT_PER_ARROW + 1) * 2 * MAX_ARROW_COUNT];

        float tScale = 0.13865f;
        for (int i = 0; i < MAX_ARROW_COUNT; ++i)
        {
            int pre = (POINT_COUNT_PER_ARROW + 1) * 2 * i;

            for (int j = 0; j < POINT_COUNT_PER_ARROW; ++j)
            {
                m_ArrowUV[pre + j] = new Vector2(j * tScale, 1);
                m_ArrowUV[pre + j + POINT_COUNT_PER_ARROW + 1] = new Vector2(j * tScale, 0);
            }
            m_ArrowUV[pre + POINT_COUNT_PER_ARROW] = new Vector2(1, 1);
            m_ArrowUV[pre + POINT_COUNT_PER_ARROW + POINT_COUNT_PER_ARROW + 1] = new Vector2(1, 0);
        }
    }

    /// <summary>
    /// Each slot has five quads between consecutive vertex pairs, each split into two triangles;
    /// for j 0 in slot 0 these are (0, 6, 1) and (1, 6, 7). The largest index, 59, stays within the
    /// 60 vertices.
    /// </summary>
    private void TrianglesInit()
    {
        m_ArrowTriangles = new int[POINT_COUNT_PER_ARROW * 2 * 3 * MAX_ARROW_COUNT];
        for (int i = 0; i < MAX_ARROW_COUNT; ++i)
        {
            int pre = i * POINT_COUNT_PER_ARROW * 2 * 3;
            int preVertex = i * 6 * 2;
            for (int j = 0; j < POINT_COUNT_PER_ARROW; ++j)
            {
                m_ArrowTriangles[pre + j * 6 + 0] = preVertex + j + 0;
                m_ArrowTriangles[pre + j * 6 + 1] = preVertex + j + 0 + 6;
                m_ArrowTriangles[pre + j * 6 + 2] = preVertex + j + 1;
                m_ArrowTriangles[pre + j * 6 + 3] = preVertex + j + 1;
                m_ArrowTriangles[pre + j * 6 + 4] = preVertex + j + 6;
                m_ArrowTriangles[pre + j * 6 + 5] = preVertex + j + 1 + 6;
            }
        }
    }


    /// <summary>
    /// nPath selects a path row and must be 1 to ZHANFA_COUNT; an nTroopIndex outside the slots is
    /// ignored. Vertices are built around the unshifted path points, then moved by the troop's
    /// horizontal offset. Calling this again for a slot therefore replaces the earlier shift rather
    /// than adding to it.
    /// </summary>
    public void ShowArrow(int nTroopIndex, Vector3 kTroopPosition, int nPath)
    {
        if (nTroopIndex < 0 || nTroopIndex >= MAX_ARROW_COUNT)
        {
            return;
        }
        int pre = nPath - 1;
        int vertexIndex = (POINT_COUNT_PER_ARROW + 1) * 2 * nTroopIndex;

        for (int i = 0; i < POINT_COUNT_PER_ARROW; ++i)
        {
            // Base points take the full offset, y included.
            m_kTroopBasePoint[nTroopIndex, i] = m_csvPoint[pre, i];
            m_kTroopBasePoint[nTroopIndex, i] += (kTroopPosition - gameObject.transform.position);
        }
        for (int i = 0; i < POINT_COUNT_PER_ARROW - 1; ++i)
        {
            m_kSegLength[nTroopIndex, i] = (m_kTroopBasePoint[nTroopIndex, i + 1] - m_kTroopBasePoint[nTroopIndex, i]).magnitude;
        }

        Vector3 kVect;
        Vector3 kBitangentAt0 = m_csvPoint[(pre), 0] - m_csvPoint[(pre), 1];
        // Tail end: the pair sits perpendicular to the first segment, ARROW_WIDTH on each side.
        m_ArrowVertices[(vertexIndex + 0)] = m_csvPoint[(pre), 0] - Vector3.Cross(GROUND_NORMAL_VECTOR, kBitangentAt0.normalized) * ARROW_WIDTH;
        m_ArrowVertices[(vertexIndex + 0 + POINT_COUNT_PER_ARROW + 1)] = m_csvPoint[(pre), 0] + Vector3.Cross(GROUND_NORMAL_VECTOR, kBitangentAt0.normalized) * ARROW_WIDTH;
        // At points 1 to 3, the perpendiculars of the incoming and outgoing segments are added and
        // normalized, giving the bend's bisector. On a straight run both are equal, so the result
        // is the plain perpendicular.
        for (int i = 1; i < POINT_COUNT_PER_ARROW - 1; ++i)
        {
            Vector3 kTangent0 = m_csvPoint[(pre), i - 1] - m_csvPoint[(pre), i];
            Vector3 kTangent1 = m_csvPoint[(pre), i + 1] - m_csvPoint[(pre), i];
            Vector3 kNormal1 = Vector3.Cross(kTangent1.normalized, GROUND_NORMAL_VECTOR);

            Vector3 kBitangent = Vector3.Cross(GROUND_NORMAL_VECTOR, kTangent0.normalized);
            Vector3 kMaxSide = kNormal1 + kBitangent;
            kMaxSide.Normalize();
            m_ArrowVertices[(vertexIndex + i)] = m_csvPoint[(pre), i] - kMaxSide * ARROW_WIDTH;
            m_ArrowVertices[(vertexIndex + i + POINT_COUNT_PER_ARROW + 1)] = m_csvPoint[(pre), i] + kMaxSide * ARROW_WIDTH;
        }
        // Head: the tip pair at point 4 and the head-base pair both use the last segment's
        // perpendicular, so the head has equal width at both ends. The head-base pair at index 4
        // sits m_fArrowLength back from the tip along the last segment, replacing the pair the
        // loop placed there.
        kVect = m_csvPoint[(pre), 3] - m_csvPoint[(pre), 4];
        Vector3 kForward = Vector3.Cross(GROUND_NORMAL_VECTOR, kVect.normalized);
        m_ArrowVertices[(vertexIndex + POINT_COUNT_PER_ARROW)] = m_csvPoint[(pre), 4] - kForward * ARROW_WIDTH;
        m_ArrowVertices[(vertexIndex + POINT_COUNT_PER_ARROW + POINT_COUNT_PER_ARROW + 1)] = m_csvPoint[(pre), 4] + kForward * ARROW_WIDTH;


        float fScale = (m_ArrowTexture.width * 0.4454f) / m_ArrowTexture.height;
        Vector3 kOrigin = m_csvPoint[(pre), 4] + kVect.normalized * 3 * fScale;
        m_ArrowVertices[(vertexIndex + POINT_COUNT_PER_ARROW - 1)] = kOrigin - kForward * ARROW_WIDTH;
        m_ArrowVertices[(vertexIndex + POINT_COUNT_PER_ARROW - 1 + POINT_COUNT_PER_ARROW + 1)] = kOrigin + kForward * ARROW_WIDTH;

        // Only the horizontal offset moves the vertices, so they stay at F_Y.
        Vector3 dir = kTroopPosition - gameObject.transform.position; dir.y = 0;
        MoveArrow(nTroopIndex, dir);

        UpdateMesh();
        m_mesh.RecalculateBounds();
    }

    //kTroopPosition is global.
    public void UpdateTroopPosition(int nTroopIndex, Vector3 kTroopPosition)
    {
        // Picks the segment whose base points strictly bracket the troop's x, which relies on x
        // growing along the path. If several match, the last one wins. A troop outside every
        // segment, or exactly on a base point, leaves the UVs unchanged.
        int vertexIndex = nTroopIndex * ((POINT_COUNT_PER_ARROW + 1) * 2);
        int iSeg = -1;
        for (int i = 0; i < POINT_COUNT_PER_ARROW - 1; ++i)
        {
            if (kTroopPosition.x > m_kTroopBasePoint[nTroopIndex, i].x && kTroopPosition.x < m_kTroopBasePoint[nTroopIndex, i + 1].x)
            {
                iSeg = i;
            }
        }
        if (-1 == iSeg)
        {
            return;
        }

        // segScale turns x distance into distance along the segment, so xDiff0 and xDiff1 are the
        // troop's path distances to the segment's start and end. A segment from x 0 to 4 with
        // length 5 and the troop at x 3 gives 3.75 and 1.25.
        float X = m_kTroopBasePoint[nTroopIndex, iSeg + 1].x - m_kTroopBasePoint[nTroopIndex, iSeg].x;
        float segScale = m_kSegLength[nTroopIndex, iSeg] / X;
        float xDiff0 = segScale * (kTroopPosition.x - m_kTroopBasePoint[nTroopIndex, iSeg].x);
        float xDiff1 = segScale * (m_kTroopBasePoint[nTroopIndex, iSeg + 1].x - kTroopPosition.x);
        // totalLengthLeft is the path length from the tail to the troop; totalLengthRight runs
        // from the troop to the head base, as the last segment is shortened by m_fArrowLength.
        float totalLengthLeft = 0;
        float totalLengthRight = 0;

        for (int i = 0; i < iSeg; ++i)
        {
            totalLengthLeft += m_kSegLength[nTroopIndex, i];
        }
        totalLengthLeft += xDiff0;
        totalLengthRight += xDiff1;
        for (int i = iSeg + 1; i < POINT_COUNT_PER_ARROW - 2; ++i)
        {
            totalLengthRight += m_kSegLength[nTroopIndex, i];
        }
        totalLengthRight += m_kSegLength[nTroopIndex, POINT_COUNT_PER_ARROW - 2] - m_fArrowLength;

        // Points behind the troop get u from 0 to TAIL_ALPHA_0 by their share of totalLengthLeft.
        // Points ahead, up to index 3, get TAIL_ALPHA_0 to ARROW_TAIL by their share of
        // totalLengthRight. The head vertices 4 and 5 keep their UVInit values.
        m_ArrowUV[(vertexIndex + 0)] = new Vector2(0, 1);
        float xDiffAccumulator = 0;
        for (int i = 1; i <= iSeg; ++i)
        {
            xDiffAccumulator += m_kSegLength[nTroopIndex, i - 1];
            m_ArrowUV[(vertexIndex + i)] = new Vector2(xDiffAccumulator / totalLengthLeft * TAIL_ALPHA_0, 1);
            m_ArrowUV[(vertexIndex + i + POINT_COUNT_PER_ARROW + 1)] = new Vector2(xDiffAccumulator / totalLengthLeft * TAIL_ALPHA_0, 0);
        }

        xDiffAccumulator = 0;
        xDiffAccumulator += xDiff1;
        m_ArrowUV[(vertexIndex + iSeg + 1)] = new Vector2((xDiffAccumulator) / totalLengthRight * TAIL_ALPHA_0 + TAIL_ALPHA_0, 1);
        m_ArrowUV[(vertexIndex + iSeg + 1 + POINT_COUNT_PER_ARROW + 1)] = new Vector2((xDiffAccumulator) / totalLengthRight * TAIL_ALPHA_0 + TAIL_ALPHA_0, 0);

        for (int i = iSeg + 2; i < POINT_COUNT_PER_ARROW - 1; ++i)
        {
            xDiffAccumulator += m_kSegLength[nTroopIndex, i - 1];
            m_ArrowUV[(vertexIndex + i)] = new Vector2((xDiffAccumulator) / totalLengthRight * TAIL_ALPHA_0 + TAIL_ALPHA_0, 1);
            m_ArrowUV[(vertexIndex + i + POINT_COUNT_PER_ARROW + 1)] = new Vector2((xDiffAccumulator) / totalLengthRight * TAIL_ALPHA_0 + TAIL_ALPHA_0, 0);
        }

        // Overrides the troop's own quad so the troop lands exactly at u TAIL_ALPHA_0: the longer
        // part spans one step of 0.13865 and the shorter is scaled by the distance ratio. With
        // xDiff0 3 and xDiff1 1, the quad's ends get 0.13865 and 0.3235, and three quarters along,
        // u = 0.13865 + 0.75 * 0.18485 = 0.2773.
        if (xDiff0 > xDiff1)
        {
            m_ArrowUV[(vertexIndex + iSeg)] = new Vector2(0.13865f, 1);
            m_ArrowUV[(vertexIndex + iSeg + POINT_COUNT_PER_ARROW + 1)] = new Vector2(0.13865f, 0);

            m_ArrowUV[(vertexIndex + iSeg + 1)] = new Vector2(TAIL_ALPHA_0 + 0.13865f * (xDiff1 / xDiff0), 1);
            m_ArrowUV[(vertexIndex + iSeg + 1 + POINT_COUNT_PER_ARROW + 1)] = new Vector2(TAIL_ALPHA_0 + 0.13865f * (xDiff1 / xDiff0), 0);
        }
        else
        {
            // Mirror case, also taken when both distances are equal. With xDiff0 1 and xDiff1 3,
            // the ends get 0.2311 and 0.41595, giving 0.2773 a quarter of the way along.
            m_ArrowUV[(vertexIndex + iSeg + 1)] = new Vector2(0.13865f * 3, 1);
            m_ArrowUV[(vertexIndex + iSeg + 1 + POINT_COUNT_PER_ARROW + 1)] = new Vector2(0.13865f * 3, 0);

            m_ArrowUV[(vertexIndex + iSeg)] = new Vector2(TAIL_ALPHA_0 - 0.13865f * (xDiff0 / xDiff1), 1);
            m_ArrowUV[(vertexIndex + iSeg + POINT_COUNT_PER_ARROW + 1)] = new Vector2(TAIL_ALPHA_0 - 0.13865f * (xDiff0 / xDiff1), 0);
        }
    }

    /// <summary>
    /// Hides a slot by moving its 12 vertices to the origin, which shrinks its triangles to
    /// nothing; ShowArrow rebuilds the slot later.
    /// </summary>
    public void EndPathState(int nTroopIndex)
    {
        int vertexIndex = nTroopIndex * ((POINT_COUNT_PER_ARROW + 1) * 2);
        for (int i = 0; i < (POINT_COUNT_PER_ARROW + 1) * 2; ++i)
        {
            m_ArrowVertices[(vertexIndex + i)].Set(0, 0, 0);
        }
    }

    /// <summary>
    /// Shifts all 12 vertices of slot nIndex by kV and pushes the arrays to the mesh.
    /// </summary>
    private void MoveArrow(int nIndex, Vector3 kV)
    {
        int preVertex = nIndex * ((POINT_COUNT_PER_ARROW + 1) * 2);

        for (int i = 0; i < (POINT_COUNT_PER_ARROW + 1) * 2; ++i)
        {
            m_ArrowVertices[preVertex + i] += kV;
        }
        UpdateMesh();
    }



    /// <summary>
    /// Runs every LateUpdate; this upload is what makes UpdateTroopPosition and EndPathState
    /// visible. Vertices are assigned before triangles, so the index data always refers to vertices
    /// already in the mesh.
    /// </summary>
    void UpdateMesh()
    {
        m_mesh.vertices = m_ArrowVertices;
        m_mesh.uv = m_ArrowUV;
        m_mesh.triangles = m_ArrowTriangles;
        RecalcBounds();
    }

    void RecalcBounds()
    {
        m_mesh.RecalculateBounds();
    }

};
