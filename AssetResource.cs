using UnityEngine;

/// <summary>
/// One asset handed out by AssetLoader. Loading is done when it is made, so it is never in
/// progress; Asset is null when nothing is found under its path.
/// </summary>
public class AssetResource
{
    protected Object m_kAsset;
    protected bool m_bLoaded;

    public AssetResource()
    {
    }

    public AssetResource(Object kAsset)
    {
        m_kAsset = kAsset;
        m_bLoaded = true;
    }

    public Object Asset
    {
        get { return m_kAsset; }
    }

    public bool IsLoaded
    {
        get { return m_bLoaded; }
    }

    public virtual bool IsLoading
    {
        get { return false; }
    }

    /// <summary>
    /// Lets the asset go; the resource then reports not loaded.
    /// </summary>
    public virtual void Unload()
    {
        m_kAsset = null;
        m_bLoaded = false;
    }
}
