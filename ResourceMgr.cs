/*
 * Static helpers over the AssetLoader singleton that load assets by path, then either clone them
 * or hand back the loaded asset, set up UI roots, or read textures and text. A failed load is
 * logged and gives null, or an empty string for text. The other helpers work on a GameObject
 * hierarchy that already exists: they destroy objects by name, restart, crossfade or reverse
 * legacy Animation components, and switch ParticleEmitter components on or off. No state is kept
 * between calls.
 */
using UnityEngine;

public class ResourceMgr
{
    public ResourceMgr()
    {
    }

    /// <summary>
    /// Returns null after logging when the AssetResource is missing, not loaded, or has no asset.
    /// When instantiate is true the caller gets a new clone. When it is false the caller gets the
    /// very object the AssetResource holds, not a copy. The cast throws InvalidCastException if the
    /// object is not a T.
    /// </summary>
    public static T SyncLoadResource<T>(string strRes, bool instantiate = true) where T : Object
    {
        T pObject;

        AssetResource kAssetResMgr = Singleton<AssetLoader>.Instance().TryLoadAssetEx(strRes);
        if (kAssetResMgr == null || !kAssetResMgr.IsLoaded || kAssetResMgr.Asset == null)
        {
            Debug.LogError("SyncLoadResource resource failed: " + strRes);
            return null;
        }

        //  instantiate
        Object pRes = kAssetResMgr.Asset;
        if (instantiate)
        {
            pObject = (T)GameObject.Instantiate(pRes);
        }
        else
        {
            pObject = (T)pRes;
        }

        return pObject;
    }

    /// <summary>
    /// Follows the same steps as the generic overload, fixed to GameObject. LoadUIResources leaves
    /// instantiate true, so each UI load creates a new instance.
    /// </summary>
    public static GameObject SyncLoadResource(string strRes, bool instantiate = true)
    {
        GameObject pObject;

        AssetResource kAssetResMgr = Singleton<AssetLoader>.Instance().TryLoadAssetEx(strRes);
        if (kAssetResMgr == null || !kAssetResMgr.IsLoaded || kAssetResMgr.Asset == null)
        {
            Debug.LogError("SyncLoadResource resource failed: " + strRes);
            return null;
        }

        //  instantiate
        Object pRes = kAssetResMgr.Asset;
        if (instantiate)
        {
            pObject = (GameObject)GameObject.Instantiate(pRes);
        }
        else
        {
            pObject = (GameObject)pRes;
        }

        return pObject;
    }

    /// <summary>
    /// Returns the AssetResource without checks, so the caller must test it for null and IsLoaded,
    /// which the other loaders do themselves.
    /// </summary>
    public static AssetResource LoadResourcesEx(string strResource)
    {
        AssetResource kAssetRes = Singleton<AssetLoader>.Instance().TryLoadAssetEx(strResource);
        return kAssetRes;
    }

    /// <summary>
    /// strResource is not read. Only a UIRoot on the root object itself is changed, not one on a
    /// child.
    /// </summary>
    static void setUIScale(GameObject kRootObj, string strResource)
    {
        UIRoot pRoot = kRootObj.GetComponent<UIRoot>();
        if (pRoot != null)
        {
            pRoot.maximumHeight = 4000;
        }
    }

    /// <summary>
    /// Clones the resource, then adjusts the root's UIRoot and the first UICamera found in the
    /// hierarchy. Returns null if loading fails.
    /// </summary>
    public static GameObject LoadUIResources(string strResource)
    {
        GameObject kRootObj = SyncLoadResource(strResource);
        if (kRootObj == null)
        {
            return null;
        }
        setUIScale(kRootObj, strResource);

        UICamera pCamera = kRootObj.GetComponentInChildren<UICamera>();
        if (pCamera != null)
        {
            // 256 is 1 << 8, a mask with only layer 8 set, so this camera takes events from that
            // layer alone.
            pCamera.eventReceiverMask = 256;
        }
        return kRootObj;
    }

    public static Texture2D LoadTexture2D(string strResource)
    {
        AssetResource kAssetRes = Singleton<AssetLoader>.Instance().TryLoadAssetEx(strResource);

        if (kAssetRes != null)
        {
            if (kAssetRes.IsLoaded && kAssetRes.Asset != null)
            {
                // The as cast yields null for a non-texture asset, so a null result covers both a
                // failed load and a wrong asset type.
                return kAssetRes.Asset as Texture2D;
            }
        }

        return null;
    }

    public static string LoadText(string strResource)
    {
        AssetResource kAssetRes = Singleton<AssetLoader>.Instance().TryLoadAssetEx(strResource);

        if (kAssetRes != null)
        {
            if (kAssetRes.IsLoaded && kAssetRes.Asset != null)
            {
                TextAsset kTextAsset = kAssetRes.Asset as TextAsset;
                if (kTextAsset != null && kTextAsset.text != null)
                {
                    return kTextAsset.text;
                }
            }
        }

        // A failed load and an empty text asset both come back as string.Empty, so callers cannot
        // tell them apart.
        return string.Empty;
    }

    public static void DestroyResource(string strResource)
    {
        Debug.Log("destroy resource : " + strResource);
        // GameObject.Find matches active scene objects by name or hierarchy path, so strResource
        // here is an object name, not an asset path. Destroy takes effect at the end of the frame.
        GameObject pObject = GameObject.Find(strResource);
        if (pObject != null)
        {
            GameObject.Destroy(pObject);
        }
        else
        {
            Debug.LogError("Cannot find resource with name (" + strResource + ") to release!");
        }
    }

    /// <summary>
    /// Stop rewinds and Play starts each component's default clip again, for kGo and its active
    /// children.
    /// </summary>
    public static void ReplayAnimation(GameObject kGo)
    {
        Animation[] kAnims = kGo.GetComponentsInChildren<Animation>();
        foreach (Animation kAnim in kAnims)
        {
            kAnim.Stop();
            kAnim.Play();
        }
    }

    public static void CrossfadeAnimation(GameObject kGo, string strAnim)
    {
        Animation[] kAnims = kGo.GetComponentsInChildren<Animation>();
        foreach (Animation kAnim in kAnims)
        {
            // Only components that own a clip with this name crossfade; the others keep whatever
            // they were playing.
            if (kAnim.GetClip(strAnim) != null)
            {
                kAnim.CrossFade(strAnim);
            }
        }
    }

    /// <summary>
    /// For each Animation, finds the state that holds the default clip and plays it from its end at
    /// negative speed. For example, fSpeedScale 2 gives speed -2 starting at time = length.
    /// </summary>
    public static void ReplayAnimatioinBackwards(GameObject kGo, float fSpeedScale)
    {
        Animation[] kAnims = kGo.GetComponentsInChildren<Animation>();
        foreach (Animation kAnim in kAnims)
        {
            string strPlayAnimName = string.Empty;
            foreach (AnimationState kAnimationState in kAnim)
            {
                if (kAnim.animation.clip == kAnimationState.clip)
                {
                    strPlayAnimName = kAnimationState.name;
                    break;
                }
            }

            // Components whose default clip has no matching state are skipped.
            if (strPlayAnimName == string.Empty)
            {
                continue;
            }

            // Stop comes before setting time, because Stop rewinds and would undo the start
            // position.
            kAnim.Stop();
            kAnim.animation[strPlayAnimName].speed = -fSpeedScale;
            kAnim.animation[strPlayAnimName].time = kAnim.animation[strPlayAnimName].length;
            kAnim.Play();
        }
    }

    /// <summary>
    /// Mirrors the backwards version: same clip lookup, but positive speed from time 0.
    /// </summary>
    public static void ReplayAnimatioinForwards(GameObject kGo, float fSpeedScale)
    {
        Animation[] kAnims = kGo.GetComponentsInChildren<Animation>();
        foreach (Animation kAnim in kAnims)
        {
            string strPlayAnimName = string.Empty;
            foreach (AnimationState kAnimationState in kAnim)
            {
                if (kAnim.animation.clip == kAnimationState.clip)
                {
                    strPlayAnimName = kAnimationState.name;
                    break;
                }
            }

            if (strPlayAnimName == string.Empty)
            {
                continue;
            }

            kAnim.Stop();
            kAnim.animation[strPlayAnimName].speed = fSpeedScale;
            kAnim.animation[strPlayAnimName].time = 0.0f;
            kAnim.Play();
        }
    }

    public static void SetAnimSpeedRange(GameObject kGo, float fMin, float fMax)
    {
        // Covers only the Animation on kGo itself, not its children, and needs that component to
        // exist. Each state gets its own random speed in [fMin, fMax].
        foreach (AnimationState kAnimState in kGo.animation)
        {
            kAnimState.speed = Random.Range(fMin, fMax);
        }
    }

    public static void StopParticleEmitters(GameObject kGo)
    {
        ParticleEmitter[] kEmitList = kGo.GetComponentsInChildren<ParticleEmitter>();
        foreach (ParticleEmitter kEmitter in kEmitList)
        {
            // Turns emission off before disabling; StartParticleEmitters enables first, then turns
            // emission back on.
            kEmitter.emit = false;
            kEmitter.enabled = false;
        }
    }

    public static void StartParticleEmitters(GameObject kGo)
    {
        ParticleEmitter[] kEmitList = kGo.GetComponentsInChildren<ParticleEmitter>();
        foreach (ParticleEmitter kEmitter in kEmitList)
        {
            kEmitter.enabled = true;
            kEmitter.emit = true;
        }
    }
}
