using UnityEngine;

/// <summary>
/// Loads the game's assets by path from the data folder (Resources), an external one from the
/// cached update package that holds it where there is one.
/// </summary>
public class AssetLoader
{
    public static AssetLoader Instance()
    {
        return Singleton<AssetLoader>.Instance();
    }

    /// <summary>
    /// An asset that must be there (a table, the string table): null when the file is missing.
    /// </summary>
    public AssetResource TryLoadExternalAsset(string strPath)
    {
        string strUab = Singleton<UabManager>.Instance().GetCachedUabsPath(strPath);
        if (strUab != string.Empty)
        {
            return Singleton<UabManager>.Instance().TryLoadCachedUab(strUab);
        }
        Object kAsset = Resources.Load(strPath);
        if (kAsset == null)
        {
            return null;
        }
        return new AssetResource(kAsset);
    }

    /// <summary>
    /// Any asset: always a loaded resource, whose Asset is null when nothing is found.
    /// </summary>
    public AssetResource TryLoadAssetEx(string strPath)
    {
        return new AssetResource(Resources.Load(strPath));
    }

    public Texture2D LoadTexture2D(string strPath)
    {
        return Resources.Load(strPath) as Texture2D;
    }

    public AudioClip LoadAudioClip(string strPath)
    {
        return Resources.Load(strPath) as AudioClip;
    }
}
