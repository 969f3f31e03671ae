/*
 * Manages three lists of downloadable packages, indexed by casting UabInfoListType to int, by
 * comparing each server list with a local copy saved under persistentDataPath/_UABs.
 * DownloadUabInfoLists fetches the server lists, adds up the sizes still to fetch, and registers
 * packages that are already present locally. DownloadUabsInList then starts a coroutine that
 * downloads the remaining packages in priority order, reports progress through the returned
 * operation, and saves the local list. CollecttLocalCachedUabsPath builds the same registrations
 * from the local lists alone. Registered packages live in _cachedUabs and _cachedUabsPathInfo,
 * which TryLoadCachedUab and GetCachedUabsPath read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UabManager : Singleton<UabManager>
{
    /// <summary>
    /// UAB配置文件名
    /// </summary>
    public static readonly string[] UAB_LIST_FILENAMES = new string[] { "U.lst", "Uab.lst", "Uab2.lst" };
    /// <summary>
    /// UAB子目录
    /// </summary>
    public static readonly List<UabSubDirectoryInfo>[] UAB_SUB_DIRECTIES = new List<UabSubDirectoryInfo>[]
	{
		new List<UabSubDirectoryInfo>()
		{
			// Each inner list groups subdirectory names, and the second argument is stored as that
			// entry's _priority.
			new UabSubDirectoryInfo(UAB_CRITICAL_DIRECTORY, 30720),
		},
		new List<UabSubDirectoryInfo>()
		{
			new UabSubDirectoryInfo(UAB_CSV_DIRECTORY, 28672),
			new UabSubDirectoryInfo(UAB_INI_DIRECTORY, 28672),
			new UabSubDirectoryInfo(UAB_LUA_DIRECTORY, 28672),
			new UabSubDirectoryInfo(UAB_ESSENTIAL_DIRECTORY, 28672)			
		},
		new List<UabSubDirectoryInfo>()
		{
			new UabSubDirectoryInfo(UAB_DEFERRED_DIRECTORY, 24576),
		},
	};

    public const string UAB_CRITICAL_DIRECTORY = "Critical";
    public const string UAB_CSV_DIRECTORY = "CSV";
    public const string UAB_INI_DIRECTORY = "INI";
    public const string UAB_LUA_DIRECTORY = "LUA";
    public const string UAB_ESSENTIAL_DIRECTORY = "Essential";
    public const string UAB_DEFERRED_DIRECTORY = "Deferred";

    public const string ASSETBUNDLES_FOLDER_NAME = "AssetBundles";
    public const string UABS_FOLDER_NAME = "_UABs";

    #region UabInfoLists

    /// <summary>
    /// Holds one path per entry of UAB_LIST_FILENAMES, at the same index; for example, index 0 is
    /// persistentDataPath/_UABs/U.lst.
    /// </summary>
    public string[] LocalUabInfoListPaths { get; private set; }

    private UabInfoList[] _localUabInfoLists;
    private UabInfoList[] _serverUabInfoLists;
    /// <summary>
    /// These three arrays are parallel to UAB_LIST_FILENAMES. _newUabTotalSize is only ever added
    /// to after the constructor, so calling DownloadUabInfoLists again for a list adds its sizes
    /// again.
    /// </summary>
    private long[] _newUabTotalSize;

    // Key is UAB name, e.g. u/3/344. Value is the cached UAB info.
    private Dictionary<string, CachedUabInfo> _cachedUabs = new Dictionary<string, CachedUabInfo>();

    /// <summary>
    /// 缓存的UAB文件路径
    /// _cachedUabsPathInfo.ket 对应 UAB的文件名 _cachedUabsPathInfo.value 对应UAB下载的目录
    /// </summary>
    private Dictionary<string, string> _cachedUabsPathInfo = new Dictionary<string, string>();

    public UabManager()
    {
        var uabsDir = Path.Combine(Application.persistentDataPath, UABS_FOLDER_NAME);

        LocalUabInfoListPaths = new string[UAB_LIST_FILENAMES.Length];
        for (int i = 0; i < UAB_LIST_FILENAMES.Length; ++i)
        {
            LocalUabInfoListPaths[i] = Path.Combine(uabsDir, UAB_LIST_FILENAMES[i]);            
        }

        _localUabInfoLists = new UabInfoList[UAB_LIST_FILENAMES.Length];
        _serverUabInfoLists = new UabInfoList[UAB_LIST_FILENAMES.Length];
        _newUabTotalSize = new long[UAB_LIST_FILENAMES.Length];

        // Both list slots start out as empty UabInfoList objects, so the coroutines can read them
        // before any download has replaced them.
        for (int i = 0, length = _localUabInfoLists.Length; i < length; ++i)
        {
            _localUabInfoLists[i] = new UabInfoList();
            _serverUabInfoLists[i] = new UabInfoList();
            _newUabTotalSize[i] = 0;
        }        
    }

    /// <summary>
    /// This coroutine processes the given list types in order and sets syncOperation.IsDone only
    /// after all of them have been processed.
    /// </summary>
    public IEnumerator DownloadUabInfoLists(UabInfoListType[] types, SyncOperation syncOperation = null)
    {
        for (int i = 0; i < types.Length; ++i)
        {
            var uabListIndex = (int)types[i];

            Debug.Log(string.Format("Updating UAB list {0}...", UAB_LIST_FILENAMES[uabListIndex]));
            // The new server list starts loading here, and the loop below yields once per frame
            // until it is no longer loading.
            _serverUabInfoLists[uabListIndex] = new UabInfoList(UAB_LIST_FILENAMES[uabListIndex]);
            while (_serverUabInfoLists[uabListIndex].IsLoading)
                yield return null;

            if (!_serverUabInfoLists[uabListIndex].IsLoaded)
            {
                Debug.LogError(string.Format("Failed to download UAB list {0}!", UAB_LIST_FILENAMES[uabListIndex]));
                // A failed list ends the whole coroutine, so later types are skipped and
                // syncOperation is never marked done.
                yield break;
            }

            _localUabInfoLists[uabListIndex] = new UabInfoList();
            _localUabInfoLists[uabListIndex].LoadFromLocal(LocalUabInfoListPaths[uabListIndex]);

            var newUabNames = new List<string>();
            foreach (var serverUabInfo in _serverUabInfoLists[uabListIndex].UABs)
            {
                UabVersionInfo localUvi;
                // 2017年7月19日:增加下载 本地与服务器相同Uab,但未下到本地的资源,如游戏退出时正在下载的Uab
                if (!_localUabInfoLists[uabListIndex].UABs.TryGetValue(serverUabInfo.Key, out localUvi) ||
                    localUvi.Version != serverUabInfo.Value.Version ||
                    localUvi.isDownLoad != 1)
                {
                    _newUabTotalSize[uabListIndex] += serverUabInfo.Value.Size;
                }
                else
                {
                    var cui = new CachedUabInfo();
                    cui.Version = serverUabInfo.Value.Version;
                    cui.Size = serverUabInfo.Value.Size;
                    // Dictionary.Add throws if this name is already cached, for example after
                    // CollecttLocalCachedUabsPath or an earlier call has registered it.
                    _cachedUabs.Add(serverUabInfo.Key, cui);
                    AddCachedUabsPathInfo(serverUabInfo.Key);
                     // A cached package whose name contains ".lua" is loaded here so its text can
                     // be handed to ScriptMgr, and then it is unloaded.
                     if (serverUabInfo.Key.Contains(".lua"))          //2017年7月19日 加载Lua UAB
                     {
                         AssetResource newAb = Singleton<AssetLoader>.Instance().TryLoadAssetEx(serverUabInfo.Key);

                         while (newAb.IsLoading)
                             yield return null;

                         if (newAb.IsLoaded && newAb.Asset != null)
                         {
                             TextAsset t = newAb.Asset as TextAsset;
                             if (t != null)
                             {
                                 Singleton<ScriptMgr>.Instance().AddScriptContent(serverUabInfo.Key, t.text);
                             }
                         }
                         newAb.Unload();
                     }
                    Debug.Log(string.Format("LocalUabsInList Uab {0}!", serverUabInfo.Key));
                }
            }            
        }
        if (syncOperation != null)
        {
            syncOperation.IsDone = true;
        }
    }
    
    public long GetNewUabTotalSize(UabInfoListType type)
    {
        return _newUabTotalSize[(int)type];
    }

    /// <summary>
    /// Returns straight away with IsUpdating set, so a caller can poll the operation while the
    /// coroutine runs on Game's MonoBehaviour.
    /// </summary>
    public UpdateUabsInListAsyncOperation DownloadUabsInList(UabInfoListType type)
    {
        var uabListIndex = (int)type;

        var asyncOp = new UpdateUabsInListAsyncOperation();
        asyncOp.IsUpdating = true;
        // Only the Critical list may be updated before ConstString is ready; any other type logs
        // an error but is still downloaded.
        if (ConstString.Initialized)
            asyncOp.UpdatingDescription = ConstString.InitializationDescUpdatingUabList;
        else if (type != UabInfoListType.Critical)
        {
            Debug.LogError(string.Format("ConstString must be initialized before using. Happen in DownloadUabsInList({0})", type));
        }
        Game.Instance().StartCoroutine(_DownloadUabsInList(uabListIndex, asyncOp));

        return asyncOp;
    }

    private IEnumerator _DownloadUabsInList(int uabListIndex, UpdateUabsInListAsyncOperation asyncOp)
    {
        // Relies on DownloadUabInfoLists having replaced this slot with a list created from the
        // server file name.
        while (_serverUabInfoLists[uabListIndex].IsLoading)
            yield return null;

        if (!_serverUabInfoLists[uabListIndex].IsLoaded)
        {
            asyncOp.IsUpdating = false;
            if (ConstString.Initialized)
                asyncOp.UpdatingDescription = ConstString.InitializationDescUpdateUabListFailed;
            yield break;
        }

        var serverUabs = new List<KeyValuePair<string, UabVersionInfo>>();
        foreach (var uabInfo in _serverUabInfoLists[uabListIndex].UABs)
        {
            serverUabs.Add(uabInfo);
        }

        // The comparer puts higher Priority values first; for example, priorities 5 and 2 are
        // sorted as 5 then 2.
        serverUabs.Sort(delegate (KeyValuePair<string, UabVersionInfo> firstPair,
        KeyValuePair<string, UabVersionInfo> nextPair)
        {
            return nextPair.Value.Priority.CompareTo(firstPair.Value.Priority);
        });

        var newUabNames = new List<string>();

        foreach (var serverUabInfo in serverUabs)
        {
            UabVersionInfo localUvi;
            // Uses the same three tests as DownloadUabInfoLists to pick the packages that still
            // need downloading.
            if (!_localUabInfoLists[uabListIndex].UABs.TryGetValue(serverUabInfo.Key, out localUvi) ||
                localUvi.Version != serverUabInfo.Value.Version ||
                localUvi.isDownLoad != 1)
            {
                newUabNames.Add(serverUabInfo.Key);
            }           
        }
        
        if (newUabNames.Count > 0)
        {
            Debug.Log(string.Format("Updating UABs in {0}...", UAB_LIST_FILENAMES[uabListIndex]));
        }

        var uabIndex = 0;
        var iDownLoadCount = 0;
        // Moves the progress past the packages that are already cached. For example, with 10
        // server entries and 3 new ones this adds 7 × 0.1 and yields on i = 0 and 5.
        for (var i = 0; i < serverUabs.Count - newUabNames.Count; ++i)
        {
            // if the UAB doesn't appear in the new list then the UAB is with the same version of the local one, and is already loaded and cached.
            asyncOp.Progress += 1f / serverUabs.Count;
            if (i % 5 == 0)
                yield return null;
        }

        foreach (var newUabName in newUabNames)
        {

            UabVersionInfo newUabInfo = null;
            _serverUabInfoLists[uabListIndex].UABs.TryGetValue(newUabName, out newUabInfo);
            // 更新下载进度
            if (ConstString.Initialized)
            {
                switch (Singleton<SdkInterface>.Instance().Data.Language)
                {
                    case RegionLanguage.Thailand:
                        // The Thai text shows a percentage; for example, the 3rd of 4 packages
                        // gives 75 followed by "%".
                        float precent = (float)(++uabIndex) / newUabNames.Count;
                        asyncOp.UpdatingDescription = string.Format(ConstString.InitializationDescUpdatingUab, precent * 100, "%");
                        break;
                    default:
                        // uabIndex is only incremented inside this branch, so while ConstString is
                        // not initialized it stays 0 in LoadFileCount and in the failure message.
                        asyncOp.UpdatingDescription = string.Format(ConstString.InitializationDescUpdatingUab, ++uabIndex, newUabNames.Count);
                        break;
                }
                asyncOp.LoadFileCount = uabIndex;
            }

            var newAb = new AssetBundleResource(newUabName, newUabInfo.Version);
            newAb.Download();

            // Besides waiting for the download to finish, this keeps yielding while the current
            // scene is at or after GameStart and before FriendsBoss.
            while (newAb.IsLoading || (Game.Instance().GetCurScene() >= ESceneType.GameStart && Game.Instance().GetCurScene() < ESceneType.FriendsBoss))
                yield return null;
            
            if (newAb.IsLoaded || newAb.IsDownloadSuccess)
            {
                // An extra frame is yielded after any package larger than 102400.
                if (newUabInfo.Size > 102400)
                    yield return null;


                var cui = new CachedUabInfo();
                cui.Version = newUabInfo.Version;
                cui.Size = newUabInfo.Size;
                _cachedUabs.Add(newUabName, cui);
                AddCachedUabsPathInfo(newUabName);
                if (newUabName.Contains(".lua"))          //2017年7月19日 加载Lua UAB
                {
                    TextAsset t = newAb.LoadMainAsset() as TextAsset;
                    if(t != null)
                    {
                        Singleton<ScriptMgr>.Instance().AddScriptContent(newUabName, t.text);
                    }
                }
                asyncOp.Progress += 1f / serverUabs.Count;
                // 当UAB下载完后，本地相关数据也要更新
                
                Debug.Log(string.Format("_DownloadUabsInList {0}!", newUabName));
                newAb.Unload(true);
                UabVersionInfo tmpUab = _localUabInfoLists[uabListIndex].GetUabInfo(newUabName);
                if (tmpUab != null)
                {
                    tmpUab.isDownLoad = 1;
                }
                else
                {
                    Debug.Log(string.Format("_DownloadUabsInList New Uab DownLoad  {0}!", newUabName));
                    // The object created here is replaced at once by newUabInfo. UabVersionInfo is
                    // a reference type, so the local list then shares the server list's entry, and
                    // setting isDownLoad changes both.
                    UabVersionInfo tmpUabInfo = new UabVersionInfo();
                    tmpUabInfo = newUabInfo;
                    tmpUabInfo.isDownLoad = 1;
                    _localUabInfoLists[uabListIndex].UABs.Add(newUabName, tmpUabInfo);
                }
                iDownLoadCount++;
                // The local list is saved after every fifth successful download, such as the 5th
                // and the 10th, so an interrupted run still keeps most of its completed entries.
                if (iDownLoadCount % 5 == 0)
                {
                    _localUabInfoLists[uabListIndex].Save(LocalUabInfoListPaths[uabListIndex]);
                }
            }
            else
            {
                Debug.LogError(string.Format("Failed to download {0}!", newUabName + ".uab"));
                // Clearing IsUpdating does not stop the loop, so the remaining packages are still
                // downloaded, but the final block below is skipped and the local list is not
                // replaced with the server list.
                asyncOp.IsUpdating = false;
                if (ConstString.Initialized)
                    asyncOp.UpdatingDescription = string.Format(ConstString.InitializationDescUpdateUabFailed, uabIndex, newUabNames.Count);
            }            
        }

        if (asyncOp.IsUpdating)
        {
            asyncOp.IsUpdating = false;
            asyncOp.IsDone = true;
            // 完成下载
            foreach(var serverUabInfo in _serverUabInfoLists[uabListIndex].UABs)
            {
                serverUabInfo.Value.isDownLoad = 1;
            }
            // From here on the local slot and the server slot refer to the same list object, which
            // is then saved with every entry marked downloaded.
            _localUabInfoLists[uabListIndex] = _serverUabInfoLists[uabListIndex];
            _localUabInfoLists[uabListIndex].Save(LocalUabInfoListPaths[uabListIndex]);            
        }
        
    }

    /// <summary>
    /// 加载存储起来的UAB
    /// </summary>
    /// <param name="uabName">UAB的文件名</param>
    public AssetBundleResource TryLoadCachedUab(string uabName)
    {
        int version = -1;

        // When UabInfoList.UAB_ENABLED is true, only registered packages can be loaded; otherwise
        // the bundle is requested with version -1.
        if (UabInfoList.UAB_ENABLED)
        {
            CachedUabInfo cui;
            if (!_cachedUabs.TryGetValue(uabName, out cui))
            {
                Debug.LogWarning(string.Format("{0} doesn't exist in _cachedUabs", uabName));
                return null;
            }
            version = cui.Version;
        }

        var ab = new AssetBundleResource(uabName, version);

        // Download is called before Load on the same resource, and the resource is returned
        // whether or not loading succeeded.
        ab.Download();
        ab.Load();

        return ab;
    }

    public class UabSubDirectoryInfo
    {
        public string _path;
        public int _priority;

        public UabSubDirectoryInfo(string path, int priority)
        {
            _path = path;
            _priority = priority;
        }        
    }

    /// <summary>
    /// 存储UAB的相关信息
    /// </summary>
    class CachedUabInfo
    {
        public int Version { get; set; }
        public long Size { get; set; }
    }

    #endregion

    /// <summary>
    /// 记录UAB里路径信息
    /// </summary>
    /// <param name="uabPath"></param>
    void AddCachedUabsPathInfo(string uabPath)
    {
        // The file name is whatever follows the later of the last '/' and the last '\'. For
        // example, "u/3/344" is stored under the key "344" with the full path as its value.
        int index_0 = uabPath.LastIndexOf('/');
        int index_1 = uabPath.LastIndexOf('\\');
        
        int index = index_0 <= index_1 ? index_1 : index_0;
        if (-1 != index)
        {
            string uabName = uabPath.Substring(index + 1);
            string uabPathTemp = string.Empty;
            // When two paths end in the same file name, the first one registered is kept and the
            // later one is only logged.
            if (_cachedUabsPathInfo.TryGetValue(uabName, out uabPathTemp))
            {
                Debug.LogWarning(string.Format("{0}  exist in _cachedUabsPathInfo {1}", uabPath, uabPathTemp));
                return;
            }
            Debug.Log(string.Format("AddCachedUabsPathInfo {0} | {1}", uabName, uabPath));
            _cachedUabsPathInfo.Add(uabName, uabPath);
        }
        else
        {
            Debug.LogWarning(string.Format("{0} _uabPath is error", uabPath));
        }
    }

    /// <summary>
    /// Accepts either a bare file name or a path, reduces it to the file name, and returns the
    /// recorded full path, or string.Empty if the name is not found.
    /// </summary>
    public string GetCachedUabsPath(string uabPath)
    {
        string uabName = string.Empty;
        int index_0 = uabPath.LastIndexOf('/');
        int index_1 = uabPath.LastIndexOf('\\');

        int index = index_0 <= index_1 ? index_1 : index_0;
        if (-1 != index)
        {
            uabName = uabPath.Substring(index + 1);
        }
        else
        {
            uabName = uabPath;
        }
        string uabPathTemp = string.Empty;
        if (_cachedUabsPathInfo.TryGetValue(uabName, out uabPathTemp))
        {
            return uabPathTemp;
        }
        return string.Empty;
    }

    /// <summary>
    /// Records the packages that the local lists mark downloaded as cached, for a start that
    /// compares no server list.
    /// </summary>
    public void CollecttLocalCachedUabsPath()
    {
        for (int i = 0; i < _localUabInfoLists.Length; ++i)
        {
            // Each local list is reloaded from disk before its entries are registered.
            // _cachedUabs.Add throws if DownloadUabInfoLists has already registered the same name.
            _localUabInfoLists[i].LoadFromLocal(LocalUabInfoListPaths[i]);
            foreach (var localUabInfo in _localUabInfoLists[i].UABs)
            {
                if (localUabInfo.Value.isDownLoad == 1)
                {
                    var cui = new CachedUabInfo();
                    cui.Version = localUabInfo.Value.Version;
                    cui.Size = localUabInfo.Value.Size;
                    _cachedUabs.Add(localUabInfo.Key, cui);
                    AddCachedUabsPathInfo(localUabInfo.Key);
                }
            }
        }
    }

    /// <summary>
    /// 获取Attab的版本号
    /// </summary>
    public int GetUabVersionByPathName(string assetBundlePathName)
    {
        int uabVersionValue = -1;
        foreach (var i in _localUabInfoLists)
        {
            if (i == null)
            {
                continue;
            }
            UabVersionInfo uabVersionInfo;
            if (i.UABs.TryGetValue(assetBundlePathName, out uabVersionInfo))
            {
                uabVersionValue = uabVersionInfo.Version;
            }
            // A matching entry with a negative version does not stop the search, so a later list
            // can still supply the version.
            if (uabVersionValue >= 0)
            {
                break;
            }
        }
        return uabVersionValue;
    }
}
