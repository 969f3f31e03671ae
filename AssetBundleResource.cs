using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// One update package (UAB): downloaded from the update address (its name with ".uab") into the
/// local package folder, kept there under its name and version, then loaded from there. Its main
/// asset is the package's content.
/// </summary>
public class AssetBundleResource : AssetResource
{
    private string m_strName;
    private int m_nVersion;
    private bool m_bLoading = false;
    private AssetBundle m_kBundle = null;

    public AssetBundleResource(string strName, int nVersion)
    {
        m_strName = strName;
        m_nVersion = nVersion;
    }

    public bool IsDownloadSuccess { get; private set; }

    public override bool IsLoading
    {
        get { return m_bLoading; }
    }

    private string CachePath
    {
        get { return Path.Combine(Path.Combine(Application.persistentDataPath, UabManager.UABS_FOLDER_NAME), m_strName + "." + m_nVersion); }
    }

    /// <summary>
    /// A package of version -1 (no list) or one of that version already in the local folder is not
    /// fetched again.
    /// </summary>
    public void Download()
    {
        if (m_nVersion < 0 || File.Exists(CachePath))
        {
            IsDownloadSuccess = File.Exists(CachePath);
            return;
        }
        m_bLoading = true;
        Game.Instance().StartCoroutine(_Download());
    }

    private IEnumerator _Download()
    {
        using (HttpDownloader hd = new HttpDownloader())
        {
            yield return Game.Instance().StartCoroutine(hd.Download(Singleton<SdkInterface>.Instance().Data.AssetBundlesUrl + m_strName + ".uab", false));
            if (hd.IsDone)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(CachePath));
                File.WriteAllBytes(CachePath, hd.GetDataAsBytes());
                IsDownloadSuccess = true;
            }
        }
        m_bLoading = false;
    }

    public void Load()
    {
        if (m_bLoaded || !File.Exists(CachePath))
        {
            return;
        }
        m_kBundle = AssetBundle.CreateFromMemoryImmediate(File.ReadAllBytes(CachePath));
        if (m_kBundle != null)
        {
            m_kAsset = m_kBundle.mainAsset;
        }
        m_bLoaded = true;
    }

    public Object LoadMainAsset()
    {
        Load();
        return m_kAsset;
    }

    public void Unload(bool bUnloadAllLoadedObjects)
    {
        if (m_kBundle != null)
        {
            m_kBundle.Unload(bUnloadAllLoadedObjects);
            m_kBundle = null;
        }
        base.Unload();
    }

    public override void Unload()
    {
        Unload(false);
    }
}
