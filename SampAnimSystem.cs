/*
 * Bakes legacy skinned animations into per-frame vertex arrays, cached by prefab name in a lazily
 * created singleton. Add clones the prefab and stores the combined UVs and triangles. For each
 * requested clip it samples every fFrequency seconds, bakes and combines every
 * SkinnedMeshRenderer, and copies the vertices into one flat array. GetPrefabAnimInfo returns the
 * cached PrefabAnimInfo and Remove drops it. The nested classes hold the results: one
 * PrefabAnimInfo per prefab and one MeshAnimInfo per clip.
 */
using UnityEngine;
using System.Collections.Generic;

public class SampAnimSystem
{
    private static SampAnimSystem kInstance;
    private Dictionary<string, PrefabAnimInfo> m_kMeshPool;

    private SampAnimSystem()
    {
        m_kMeshPool = new Dictionary<string, PrefabAnimInfo>();
	}

    public static SampAnimSystem Instance()
    {
        if(kInstance == null)
        {
            kInstance = new SampAnimSystem();
        }
        return kInstance;
    }

    /// <summary>
    /// A second call with the same name reuses the cached PrefabAnimInfo, so clips already baked
    /// are kept.
    /// </summary>
    public void Add(string strPrefab,float fFrequency,List<string> kAnimName)
    {
        // SyncLoadResource instantiates, so kPrefab is a scene clone, destroyed at the end of this
        // method.
        GameObject kPrefab = ResourceMgr.SyncLoadResource(strPrefab);
        if(kPrefab == null)
        {
            Debug.LogError("Load prefab: [" + strPrefab + "] failed");
            return;
        }

        Animation kAnim = kPrefab.animation;
        if(kAnim == null)
        {
            Debug.LogError("Prefab: [" + strPrefab + "] no component: [Animation]");
            return;
        }

        SkinnedMeshRenderer[] kSkinMesh= kPrefab.GetComponentsInChildren<SkinnedMeshRenderer>();
        if(kSkinMesh == null)
        {
            Debug.LogError("Prefab: [" + strPrefab + "] no component: [SkinnedMeshRenderer]");
            return;
        }

        kAnim.Stop();
        UnityEngine.Object.DontDestroyOnLoad(kPrefab);

        PrefabAnimInfo kPrefabAnimInfo;
        if(!m_kMeshPool.TryGetValue(strPrefab, out kPrefabAnimInfo))
        {
            kPrefabAnimInfo = new PrefabAnimInfo();
            kPrefabAnimInfo.m_strPrefab = strPrefab;
            kPrefabAnimInfo.m_fFrequency = fFrequency;
        }

        // Combines all skinned parts in child order. Every frame below is combined in the same
        // order, so the frame vertex indices match these triangles and UVs.
        Mesh kMesh_1 = new Mesh();
        CombineInstance[] kCombines = new CombineInstance[kSkinMesh.Length];
        for(int i=0; i<kSkinMesh.Length; i++)
        {
            Mesh kMesh_0 = new Mesh();
            Debug.Log("kMesh.uv length: " + kMesh_0.uv.Length);
            Debug.Log("kMesh.triangles length: " + kMesh_0.triangles.Length);
            kSkinMesh[i].BakeMesh(kMesh_0);

            kCombines[i].mesh = kMesh_0;
            // localToWorldMatrix places each baked part in world space, so the clone's own
            // position is part of the stored vertices.
            kCombines[i].transform = kSkinMesh[i].transform.localToWorldMatrix;
        }
        kMesh_1.CombineMeshes(kCombines);
        kPrefabAnimInfo.m_kUV = kMesh_1.uv;
        kPrefabAnimInfo.m_kTriangles = kMesh_1.triangles;
        for(int i=0; i<kSkinMesh.Length; i++)
        {
            UnityEngine.Object.Destroy(kCombines[i].mesh);
        }
        UnityEngine.Object.Destroy(kMesh_1);

        foreach(AnimationState kAnimState in kAnim)
        {
            // Only states named in kAnimName are baked; names in the list with no matching state
            // are ignored.
            if(kAnimName.Contains(kAnimState.name) == false)
            {
                continue;
            }

            MeshAnimInfo kMeshAnimInfo = new MeshAnimInfo();
            kMeshAnimInfo.m_strAnimation = kAnimState.name;
            kMeshAnimInfo.m_eWrapMode = kAnimState.wrapMode;

            // Play enables the state, so setting its time and calling Sample below poses the skin.
            kAnim.Play(kAnimState.name);
            // Only this clip of this prefab gets one event entry; every other MeshAnimInfo has
            // kAnimationEvent left null.
            if(strPrefab == "gongbingPrefab" && kAnimState.name == "longdist-attack")
            {
                AnimEventInfo kAnimEventInfo = new AnimEventInfo();
                kAnimEventInfo.fTime = 0.95f;           //  set a key frame
                kAnimEventInfo.intParam = 1;
                kMeshAnimInfo.kAnimationEvent = new AnimEventInfo[1];
                kMeshAnimInfo.kAnimationEvent[0] = kAnimEventInfo;
            }

            int iFrameIndex = 0;
            int iFrameNum = 0;
            // Counts frames with the same float steps as the baking loop, so both loops agree.
            // With length 1.0 and fFrequency 0.25 the times are 0, 0.25, 0.5, 0.75 and 1.0, giving
            // 5 frames. fFrequency must be positive or this loop never ends.
            for(float time=0.0f; time<=kAnimState.length; time+=fFrequency)
            {
                iFrameNum++;
            }

            int iVertexNum = 0;
            for(float time=0.0f; time<= kAnimState.length; time+=fFrequency)
            {
                Mesh kMesh_2 = new Mesh();
                kAnimState.time = time;
                kAnim.Sample();

                CombineInstance[] kCombine_2 = new CombineInstance[kSkinMesh.Length];
                for(int i=0; i<kSkinMesh.Length; i++)
                {
                    Mesh kTemp = new Mesh();
                    kSkinMesh[i].BakeMesh(kTemp);

                    kCombine_2[i].mesh = kTemp;
                    kCombine_2[i].transform = kSkinMesh[i].transform.localToWorldMatrix;
                }
                kMesh_2.CombineMeshes(kCombine_2);
                for(int i=0; i<kSkinMesh.Length; i++)
                {
                    UnityEngine.Object.Destroy(kCombine_2[i].mesh);
                }
                // The vertex count comes from the first frame and is assumed for the rest. Frames
                // are stored one after another, so with 500 vertices frame 2 starts at index 1000.
                if(iFrameIndex == 0)
                {
                    iVertexNum = kMesh_2.vertices.Length;
                    kMeshAnimInfo.m_kMeshList = new Vector3[iVertexNum * iFrameNum];
                    kMeshAnimInfo.m_kVertexList = new Vector3[iVertexNum];
                    kMeshAnimInfo.m_iNumFrames = iFrameNum;
                    kMeshAnimInfo.m_iNumVertices = iVertexNum;
                }
                int iStartIndex = iVertexNum * iFrameIndex;
                System.Array.Copy(kMesh_2.vertices, 0, kMeshAnimInfo.m_kMeshList, iStartIndex, iVertexNum);

                UnityEngine.Object.Destroy(kMesh_2);
                iFrameIndex++;
            }

            // If this clip name is already cached, the existing data stays and the new bake is
            // discarded.
            if(!kPrefabAnimInfo.m_kVertices.ContainsKey(kMeshAnimInfo.m_strAnimation))
            {
                kPrefabAnimInfo.m_kVertices.Add(kMeshAnimInfo.m_strAnimation, kMeshAnimInfo);
            }
            kAnim.Stop();
        }

        // Stores or overwrites the entry under its name, then destroys the clone, since only the
        // arrays are kept.
        m_kMeshPool[kPrefabAnimInfo.m_strPrefab] = kPrefabAnimInfo;
        UnityEngine.Object.Destroy(kPrefab);
    }

    public void Remove(string strPrefab)
    {
        if(!m_kMeshPool.ContainsKey(strPrefab))
        {
            Debug.LogWarning("prefab: [" + strPrefab + "] not loaded");
            return;
        }

        m_kMeshPool.Remove(strPrefab);
    }

    /// <summary>
    /// Returns the cached instance itself, so changing it changes the cache. Names never added, or
    /// already removed, log an error and give null.
    /// </summary>
    public PrefabAnimInfo GetPrefabAnimInfo(string strPrefab)
    {
        if (!m_kMeshPool.ContainsKey(strPrefab))
        {
            Debug.LogError("prefab: [" + strPrefab + "] not loaded");
            return null;
        }

        return m_kMeshPool[strPrefab];
    }

    public class AnimEventInfo
    {
        public float fTime;
        public int intParam;
    }

    public class MeshAnimInfo
    {
        public string m_strAnimation;
        public WrapMode m_eWrapMode;

        public AnimEventInfo[] kAnimationEvent;

        public Vector3[] m_kMeshList;
        public Vector3[] m_kVertexList;
        public int m_iNumFrames;
        public int m_iNumVertices;
    }

    /// <summary>
    /// m_kTriangles and m_kUV index into one frame's vertex block of any MeshAnimInfo in
    /// m_kVertices, which is keyed by clip name.
    /// </summary>
    public class PrefabAnimInfo
    {
        public string m_strPrefab;
        public float m_fFrequency;
        public int[] m_kTriangles;
        public Vector2[] m_kUV;
        public Dictionary<string, MeshAnimInfo> m_kVertices = new Dictionary<string, MeshAnimInfo>();
    }
}
