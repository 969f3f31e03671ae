/*
 * A drag-list item showing one red-versus-blue pairing of guild-war warriors. RefreshData fills
 * the two warrior cards, shows the fight button only when both sides are present, and requests
 * info for players the battle system does not know yet. Confirming the fight button downloads the
 * battle record and starts a replay. Player info comes back as JSON and is stored through
 * SetPlayer, preferring power from existing warrior data.
 */
using System;
using UnityEngine;
using System.Collections;
using sanguoprotocol;
using System.Collections.Generic;



public class UIGuildWarriorPair : UIDragBaseItem



{



    /// <summary>
    /// red and blue may be null, which hides that side's card. battle is the key sent to the record
    /// server.
    /// </summary>
    public class UIData



    {
        public BuildingPlayerNode red;

        public BuildingPlayerNode blue;


        public uint battleid;

        public string battle;
        public uint winner_id;

    }



    /// <summary>
    /// Index 0 shows the red side and index 1 the blue side.
    /// </summary>
    public UIGuildWarriorInfo[] m_kWarriors;

    public GameObject m_kFight;



    // Use this for initialization

    void Start()

    {

        UIEventListener.Get(m_kFight).onClick += OnBtnFightClick;



    }



    // Update is called once per frame

    void Update()

    {



    }



    void OnBtnFightClick(GameObject go)

    {

        //观看录像

        Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_GuildWar_WatchRecord, OnConfirm, null);

    }



    void OnConfirm()

    {

        StartCoroutine(GetBattleData());

    }

    /// <summary>
    /// Downloads the replay for kData.battle and starts it. The replay is given up if it has not
    /// finished one second after the yield, if the download fails, and if the bytes do not
    /// deserialize to BattleData.
    /// </summary>
    IEnumerator GetBattleData()

    {
        UIData kData = Data as UIData;
        if (kData == null)
            yield break;

        float f = Time.time;

        WWWForm form = new WWWForm();

        // Posts the record-fetch method name and the battle key as form fields to the battle
        // record URL.
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Method), CSVUtility.GetPhpMethodName(EUrlMethodType.EUMT_GETBRECORD));

        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Battleid), kData.battle);

        WWW www = new WWW(Singleton<SdkInterface>.Instance().Data.BattleRecordUrl, form);

        yield return www;

        while (!www.isDone)

        {

            if (Time.time - f > 1f)

            {

                yield break;

            }

            yield return new WaitForEndOfFrame();

        }

        if (!string.IsNullOrEmpty(www.error) || www.bytes == null || www.bytes.Length == 0)
            yield break;

        System.IO.MemoryStream kSteam = new System.IO.MemoryStream(www.bytes);
        // The downloaded bytes are deserialized as BattleData by the shared NetReciever
        // serializer.
        BattleData battledata = NetReciever.m_kSerializer.Deserialize(kSteam,null,typeof(BattleData)) as BattleData;
        if (battledata == null)
            yield break;

        Singleton<SYSBattleSystem>.Instance().WatchRecord(battledata);

        // m_bFighting is set only after WatchRecord has been called with a valid record.
        Singleton<SYSGuildBattleSystem>.Instance().m_bFighting = true;

    }

    /// <summary>
    /// Requests troop info for the given IDs, joined with trailing spaces so that [5, 7] becomes "5
    /// 7 ". It uses the same one-second cutoff, and a response that is not a JSON array is ignored.
    /// </summary>
    IEnumerator _getMemberInfo(List<int> playerids)
    {
        float fstartTime = Time.time;
        WWWForm form = new WWWForm();
        string ids = string.Empty;
        foreach (var i in playerids)
            ids += i.ToString() + " ";
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Method), CSVUtility.GetPhpMethodName(EUrlMethodType.EUMT_GETTROOPINFO));
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Playerid), ids);
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_BattleType), (int)EBattleType.EBT_PVP_GUILD_WAR);

        var battleWWW = new WWW(Singleton<SdkInterface>.Instance().Data.BattleRecordUrl, form);
        yield return battleWWW;
        while (!battleWWW.isDone)
        {
            if (Time.time - fstartTime > 1f)
            {
                yield break;
            }
            yield return new WaitForEndOfFrame();
        }
        var temp = MiniJSON.jsonDecode(battleWWW.text);
        var listdata = temp as ArrayList;
        if (listdata != null)
        {
            for (int i = 0; i < listdata.Count; ++i)
            {
                var data = listdata[i] as Hashtable;
                if (data == null)
                    continue;
                int pid = Convert.ToInt32(data["playerid"]);
                int zhanli = Convert.ToInt32(data["zhanli"]);

                // Power already held in the battle system's warrior data replaces the value from
                // the JSON.
                var gbp = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData(pid);
                if (gbp != null)
                {
                    zhanli = gbp.m_iFighting;
                }
                string name = data["name"].ToString();
                // csvids is a space-separated list, so "3 12 7" becomes [3, 12, 7].
                // Convert.ToInt32 throws on a non-numeric entry, which stops the coroutine before
                // any later players are stored.
                string strcsvids = (data["csvids"].ToString()).Trim();

                List<int> csvids = new List<int>();
                // Empty entries are dropped, so an empty csvids string gives an empty list.
                string[] tempids = strcsvids.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string csvid in tempids)
                {
                    csvids.Add(Convert.ToInt32(csvid));
                }
                Singleton<SYSGuildBattleSystem>.Instance().SetPlayer(pid, name, zhanli, csvids);
            }
        }
    }

    /// <summary>
    /// OnEnable and RefreshData both request missing players, so data assigned while the object is
    /// inactive is fetched when it becomes active.
    /// </summary>
    void OnEnable()
    {
        _getPlayerData();
    }
    void _getPlayerData()
    {
        var data = Data as UIGuildWarriorPair.UIData;
        if (data == null)
            return;
        List<int> playerids = new List<int>();
        // Only players unknown to GetPlayer are requested, so repeat calls skip players already
        // stored.
        if (data.red != null && Singleton<SYSGuildBattleSystem>.Instance().GetPlayer((int) data.red.player_id) == null)
        {
            playerids.Add((int)data.red.player_id);
        }
        if (data.blue != null && Singleton<SYSGuildBattleSystem>.Instance().GetPlayer((int) data.blue.player_id) == null)
        {
            playerids.Add((int)data.blue.player_id);
        }
        // StartCoroutine needs an active object, so an inactive item makes no request and waits
        // for OnEnable.
        if (playerids.Count > 0 && gameObject.activeSelf)
        {
            StartCoroutine(_getMemberInfo(playerids));
        }
    }

    protected override void RefreshData()
    {
        var data = Data as UIGuildWarriorPair.UIData;
        if (data == null)
            return;

        var node = data.red;
        if (node != null)
        {
            m_kWarriors[0].SetData(node.player_id, node.avatar_id, node.player_name, node.guild_title, node.fighting, node.tired_layer);
            m_kWarriors[0].gameObject.SetActive(true);
        }
        else
        {
            m_kWarriors[0].gameObject.SetActive(false);
        }

        node = data.blue;
        if (node != null)
        {
            m_kWarriors[1].SetData(node.player_id, node.avatar_id, node.player_name, node.guild_title, node.fighting, node.tired_layer);
            m_kWarriors[1].gameObject.SetActive(true);
        }
        else
        {
            m_kWarriors[1].gameObject.SetActive(false);
        }

        // The fight button appears only when both sides are present.
        if (data.red != null && data.blue != null)
        {
            m_kFight.SetActive(true);
        }
        else

        {
            m_kFight.SetActive(false);
        }

        _getPlayerData();

        // Player info is requested before the base refresh runs.
        base.RefreshData();
    }
}
