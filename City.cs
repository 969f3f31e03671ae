/*
 * Keeps the city scene's avatars of remote players in step with SYSRemotePlayerSystem. Update
 * polls the system's dirty flag. On a change, UpdatePlayerInfo diffs the system's player
 * dictionary against the m_kPlayers snapshot into added, removed and kept lists. UpdatePlayerUI
 * then starts one add and one remove coroutine and moves and relabels kept players at once. The
 * coroutines copy their batch, wait for any earlier coroutine of their kind, then alternate
 * through m_bTurnToAdd, creating or destroying one view object every 0.1 seconds. Start separately
 * spawns the local avatar with camera control and picks background music.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class City : MonoBehaviour
{
    /// <summary>
    /// Set in CitySceneLoaded during Start and returned by GetPlayer, so it is null before Start
    /// runs.
    /// </summary>
    private CityPlayer m_kMyself;

    public Game m_kGame;

    /// <summary>
    /// m_bAdding and m_bRemoving are true while an add or remove coroutine is working a batch, so a
    /// newer batch of the same kind waits for it. m_bTurnToAdd makes the two kinds take turns, one
    /// view change each, while both run.
    /// </summary>
    private bool m_bAdding = false;
    private bool m_bRemoving = false;
    private bool m_bTurnToAdd = false;

    /// <summary>
    /// Player list as of the last dirty-flag change, keyed by playerid. The coroutines check it to
    /// skip players whose presence has changed since their batch was queued.
    /// </summary>
    private Dictionary<uint, SYSRemotePlayerSystem.RemotePlayer> m_kPlayers = new Dictionary<uint, SYSRemotePlayerSystem.RemotePlayer>();
    private List<SYSRemotePlayerSystem.RemotePlayer> m_kRemovedPlayers = new List<SYSRemotePlayerSystem.RemotePlayer>();
    private List<SYSRemotePlayerSystem.RemotePlayer> m_kAddPlayers = new List<SYSRemotePlayerSystem.RemotePlayer>();
    private List<SYSRemotePlayerSystem.RemotePlayer> m_kUpdatePlayers = new List<SYSRemotePlayerSystem.RemotePlayer>();

    /// <summary>
    /// View objects keyed by playerid. An entry here means an avatar exists in the scene, and
    /// RemoveViewPlayer destroys its GameObject together with the entry.
    /// </summary>
    private Dictionary<uint, RemoteCityPlayer> m_kCityPlayers = new Dictionary<uint, RemoteCityPlayer>();
    
    /// <summary>
    /// Starts at -1 so the first Update refreshes unless the system's flag is itself -1.
    /// </summary>
    int m_nDirtyFlag = -1;
    
    void Awake()
    {
        CityHelper.InitialiseNpc();
    }
    
    void Start()
    {
        CitySceneLoaded();
        ResourceMgr.LoadUIResources("UI/UI_PlayerNameBar_Prefab");

        string audioName = string.Empty;
        // The build index of the loaded level selects the track: levels 4 and 2 use external clips
        // at volume 1, any other level a built-in clip at 0.5.
        if (Application.loadedLevel == 4)
        {
            audioName = "Audio/City/cityBG/city02";
            AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_SCENE_BGM, audioName, true, 1f, null);
        }
        else if (Application.loadedLevel == 2)
        {
            audioName = "Audio/City/cityBG/city03";
            AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_SCENE_BGM, audioName, true, 1f, null);
        }
        else
        {
            audioName = "cityBG/city01";
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_SCENE_BGM, audioName, true, 0.5f, null);
        }
        
        Game.Instance().GetShadowPool().m_eMtlType = ShadowPool.ShadowMaterial.SM_TEXTURE;

        MessageHelper.Broadcast(MessageName.MN_LevelLoadedPercent, 1.0f);
    }

    void OnDestroy()
    {
        CityHelper.DeinitialiseNpc();
    }

    void Update()
    {
        if (Singleton<SYSRemotePlayerSystem>.Instance().GetDirtyFlag() != m_nDirtyFlag)
        {
            UpdatePlayerInfo();
            UpdatePlayerUI();

            m_nDirtyFlag = Singleton<SYSRemotePlayerSystem>.Instance().GetDirtyFlag();
        }
    }

    public CityPlayer GetPlayer()
    {
        return m_kMyself;
    }

    void AddViewPlayer(SYSRemotePlayerSystem.RemotePlayer kRemote)
    {
        if (kRemote == null)
        {
            return;
        }

        uint nPlayerId = kRemote.playerid;
        if (m_kCityPlayers.ContainsKey(nPlayerId))
        {
            return;
        }
        int iAvatarId = 0;
        if (kRemote.bRobot)
        {
            // Robots get a random avatar; the int overload of Random.Range excludes the upper
            // bound, giving 0 to 5.
            iAvatarId = UnityEngine.Random.Range(0, 6);
        }
        else
        {
            iAvatarId = (int)kRemote.avatarid;
        }
        CSVCharList.Item item = CSVCharList.Instance().GetItem(iAvatarId);
        // If the CSV entry or the prefab load is missing, nothing is registered in m_kCityPlayers,
        // so UpdateViewPlayer skips this player on later refreshes.
        if (item != null)
        {
            string resPath = item.strAvatarPrefab;
            GameObject pGo = ResourceMgr.SyncLoadResource(resPath, true);
            if (pGo == null)
            {
                return;
            }
            RemoteCityPlayer pRcp = pGo.AddComponent<RemoteCityPlayer>();
            m_kCityPlayers.Add(nPlayerId, pRcp);

            if (kRemote.bRobot)
            {
                // Robots are labelled from the avatar id, other players from zhanLevel and
                // playername.
                m_kCityPlayers[nPlayerId].SetPlayerInfo(iAvatarId);
            }
            else
            {
                m_kCityPlayers[nPlayerId].SetPlayerInfo(kRemote.zhanLevel, kRemote.playername);
            }
        }
    }

    void RemoveViewPlayer(SYSRemotePlayerSystem.RemotePlayer kRemote)
    {
        if (kRemote == null)
        {
            return;
        }

        uint nPlayerId = kRemote.playerid;
        if (!m_kCityPlayers.ContainsKey(nPlayerId))
        {
            return;
        }

        RemoteCityPlayer pOut;
        if (m_kCityPlayers.TryGetValue(nPlayerId, out pOut))
        {
            Destroy(pOut.gameObject);
        }

        m_kCityPlayers.Remove(nPlayerId);
    }

    void UpdateViewPlayer(SYSRemotePlayerSystem.RemotePlayer kRemote)
    {
        if (kRemote == null)
        {
            return;
        }

        // Robot avatars are not moved or relabelled after creation.
        if (kRemote.bRobot)
        {
            return;
        }

        uint nPlayerId = kRemote.playerid;
        if (!m_kPlayers.ContainsKey(nPlayerId) || !m_kCityPlayers.ContainsKey(nPlayerId))
        {
            return;
        }

        // Position and info are read from the current snapshot in m_kPlayers rather than from
        // kRemote.
        m_kCityPlayers[nPlayerId].SetDestination(m_kPlayers[nPlayerId].position,0);
        m_kCityPlayers[nPlayerId].SetPlayerInfo(m_kPlayers[nPlayerId].zhanLevel, m_kPlayers[nPlayerId].playername);
    }

    void UpdatePlayerInfo()
    {
        // Worked diff: snapshot {1, 2} and system {2, 3} give removed [1], added [3], updated [2],
        // and the snapshot becomes {2, 3}.
        m_kRemovedPlayers.Clear();
        foreach (KeyValuePair<uint, SYSRemotePlayerSystem.RemotePlayer> kPlayer in m_kPlayers)
        {
            if (!Singleton<SYSRemotePlayerSystem>.Instance().GetPlayersInfo().ContainsKey(kPlayer.Key))
            {
                m_kRemovedPlayers.Add(kPlayer.Value);
            }
        }

        m_kAddPlayers.Clear();
        foreach (KeyValuePair<uint, SYSRemotePlayerSystem.RemotePlayer> kPlayer in Singleton<SYSRemotePlayerSystem>.Instance().GetPlayersInfo())
        {
            if (!m_kPlayers.ContainsKey(kPlayer.Key))
            {
                m_kAddPlayers.Add(kPlayer.Value);
            }
        }

        m_kUpdatePlayers.Clear();
        m_kPlayers.Clear();
        foreach (KeyValuePair<uint, SYSRemotePlayerSystem.RemotePlayer> kPlayer in Singleton<SYSRemotePlayerSystem>.Instance().GetPlayersInfo())
        {
            m_kPlayers.Add(kPlayer.Key, kPlayer.Value);
            // Players not just queued for adding are the ones moved and relabelled in this
            // refresh.
            if (!m_kAddPlayers.Contains(kPlayer.Value))
            {
                m_kUpdatePlayers.Add(kPlayer.Value);
            }
        }
    }

    void UpdatePlayerUI()
    {
        // StartCoroutine runs each coroutine up to its first yield at once, so both copy the
        // current m_kAddPlayers and m_kRemovedPlayers before the next refresh clears them.
        StartCoroutine(CoroutinueAddCityPlayer());
        StartCoroutine(CoroutinueRemoveCityPlayer());

        foreach (SYSRemotePlayerSystem.RemotePlayer kRemote in m_kUpdatePlayers)
        {
            UpdateViewPlayer(kRemote);
        }
    }

    IEnumerator CoroutinueAddCityPlayer()
    {
        List<SYSRemotePlayerSystem.RemotePlayer> kAddPlayers = new List<SYSRemotePlayerSystem.RemotePlayer>();
        foreach (SYSRemotePlayerSystem.RemotePlayer kRemote in m_kAddPlayers)
        {
            kAddPlayers.Add(kRemote);
        }

        // Waits each frame for an earlier add coroutine to finish its batch.
        while (m_bAdding)
        {
            yield return null;
        }

        m_bAdding = true;

        if (kAddPlayers.Count == 0)
        {
            m_bAdding = false;
            yield break;
        }

        if (kAddPlayers.Count > 0)
        {
            do
            {
                // Yields to the remove coroutine when the last step was an add and a removal is
                // running.
                while (!m_bTurnToAdd && m_bRemoving)
                {
                    yield return new WaitForSeconds(0.1f);
                }
                m_bTurnToAdd = false;

                // Drops players no longer in the snapshot; the i-- keeps the index on the element
                // shifted into the removed slot.
                for (int i = 0; i < kAddPlayers.Count; i++)
                {
                    if (!m_kPlayers.ContainsKey(kAddPlayers[i].playerid))
                    {
                        kAddPlayers.Remove(kAddPlayers[i]);
                        i--;
                    }
                }
                if (kAddPlayers.Count > 0)
                {
                    // Only one avatar is created per step, 0.1 seconds apart, so a batch of five
                    // takes about half a second.
                    AddViewPlayer(kAddPlayers[0]);
                    kAddPlayers.Remove(kAddPlayers[0]);
                }

                yield return new WaitForSeconds(0.1f);
            }
            while (kAddPlayers.Count > 0);
        }
        // Leaves the next step to a running remove coroutine before releasing m_bAdding.
        m_bTurnToAdd = false;
        m_bAdding = false;
    }

    IEnumerator CoroutinueRemoveCityPlayer()
    {
        List<SYSRemotePlayerSystem.RemotePlayer> kRemovedPlayers = new List<SYSRemotePlayerSystem.RemotePlayer>();
        foreach (SYSRemotePlayerSystem.RemotePlayer kRemote in m_kRemovedPlayers)
        {
            kRemovedPlayers.Add(kRemote);
        }

        while (m_bRemoving)
        {
            yield return null;
        }

        m_bRemoving = true;

        if (kRemovedPlayers.Count == 0)
        {
            m_bRemoving = false;
            yield break;
        }

        if (kRemovedPlayers.Count > 0)
        {
            do
            {
                // Yields to the add coroutine when the last step was a removal and an add is
                // running.
                while (m_bTurnToAdd && m_bAdding)
                {
                    yield return new WaitForSeconds(0.1f);
                }
                m_bTurnToAdd = true;

                // Drops players who have come back since this batch was queued, so their view
                // object stays.
                for (int i = 0; i < kRemovedPlayers.Count;i++ )
                {
                    if (!m_kCityPlayers.ContainsKey(kRemovedPlayers[i].playerid) || m_kPlayers.ContainsKey(kRemovedPlayers[i].playerid))
                    {
                        kRemovedPlayers.Remove(kRemovedPlayers[i]);
                        i--;
                    }
                }

                if (kRemovedPlayers.Count > 0)
                {
                    RemoveViewPlayer(kRemovedPlayers[0]);
                    kRemovedPlayers.Remove(kRemovedPlayers[0]);
                }

                yield return new WaitForSeconds(0.1f);
            }
            while ( kRemovedPlayers.Count > 0);
        }

        // Leaves the next step to a waiting add coroutine before releasing m_bRemoving.
        m_bTurnToAdd = true;
        m_bRemoving = false;
    }

    void CitySceneLoaded()
    {
        Debug.Log("city scene loaded");
        // The local avatar's prefab comes from CSVCharList by the character's avatar id, and
        // CameraCtrl is attached to the same object.
        string resPath =  CSVCharList.Instance().GetItem(PlayerData.Instance().GetCharAvatarID()).strAvatarPrefab;
        GameObject pGo = ResourceMgr.SyncLoadResource(resPath, true);
        m_kMyself = pGo.AddComponent<CityPlayer>();
        pGo.AddComponent<CameraCtrl>();

        Singleton<GameGlobalData>.Instance().SetPlayerLocation(ELocationType.LT_CityScene, (int)Game.Instance().GetCurScene());

        if (SYSInfoSystem.Instance().bFirstLogin && SYSInfoSystem.Instance().GetZhanliLevel() != 0)
        {
            // ShowActivityUI runs 3.5 seconds later. The first-login flag is cleared at once, so
            // it is scheduled again only if that flag is set back to true.
            Invoke("ShowActivityUI", 3.5f);
            SYSInfoSystem.Instance().SetFirstLogin(false);
        }
    }

    void ShowActivityUI()
    {
        // Only copies the plan in use into the static m_nQueryPlan.
        SYSBuduiSystem.m_nQueryPlan = Singleton<SYSBuduiSystem>.Instance().GetUsingPlan();
    }
}
