/*
 * Shows one entry of the player's enemy list: the opponent's name, rating title, defense result,
 * lost resources, elapsed time and up to five card portraits, with buttons to request a revenge
 * match or replay the recorded battle. Init stores the list index. Start builds the five portraits
 * and then calls UpdateInfo. UpdateInfo reads the EnemyAsset entry at that index and caches the
 * opponent id and battle key that both button handlers later use.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Text;
using ProtoBuf;
using System.Collections.Generic;

public class UIResProduceEnemyItem : MonoBehaviour
{
    /// <summary>
    /// Number of portrait slots; the portrait and label arrays and GetEnemyWarriorCardID all work
    /// with exactly five.
    /// </summary>
    const int ms_nMaxWJCount = 5;
    public GameObject m_kBtnInfo;
    public GameObject m_kBtnRevenge;
    /// <summary>
    /// UpdateInfo indexes this by slot 0 to 4 together with the portraits, so it needs five
    /// entries.
    /// </summary>
    public UILabel[] m_kLabWuJiang = new UILabel[ms_nMaxWJCount];
    public UILabel m_kLabName;
    public UILabel m_kLabLevel;
    public UILabel m_kLabBattleInfo;
    public UILabel m_kLabBattleTime;
    public UISlicedSprite m_kSSprResult;
    public UILabel m_kLabResInfo;

    private UIPortraitById[] m_kWujianItems = new UIPortraitById[ms_nMaxWJCount];
    /// <summary>
    /// Stays -1 until Init runs; UpdateInfo returns early while it is negative.
    /// </summary>
    int m_nIndex = -1;
    /// <summary>
    /// Set by UpdateInfo and sent as the target by the revenge button; a value above zero is what
    /// keeps the item visible.
    /// </summary>
    int m_nPID = 0;
    int m_nLastTime = 0;
    /// <summary>
    /// Empty when the entry has no opponent, in which case OnBtnBattleInfoClick does nothing.
    /// </summary>
    string m_sBattleid = string.Empty;

	void Start () 
    {
        UIEventListener.Get(m_kBtnRevenge).onClick += OnBtnRevengeClick;
        UIEventListener.Get(m_kBtnInfo).onClick += OnBtnBattleInfoClick;

        // Fixed local positions for the five portrait slots, three on the upper row and two below;
        // the array index matches the slot index.
        Vector3[] arrPos = new Vector3[5];
        arrPos[0] = new Vector3(123.52399f, 103.621f, -30);
        arrPos[1] = new Vector3(266.7858f, 103.6211f, -30);
        arrPos[2] = new Vector3(395.7216f, 103.6211f, -30);
        arrPos[3] = new Vector3(123.5238f, -29.465f, -30);
        arrPos[4] = new Vector3(267.4502f, -29.46508f, -30);

        for(int i=0;i<ms_nMaxWJCount;i++)
        {
            // Portraits start hidden; UpdateInfo shows only the slots whose card id is above zero.
            m_kWujianItems[i] = UICardFactory.GetUIPortraitById();
            UIManager.AddChild(gameObject, m_kWujianItems[i].gameObject);

            m_kWujianItems[i].gameObject.transform.localPosition = arrPos[i];
            m_kWujianItems[i].gameObject.SetActive(false);
        }

        // Init must be called before Start for this call to find an entry. Otherwise it returns at
        // the index check and everything stays hidden until UpdateInfo runs again.
        UpdateInfo();
	}


    public void Init(int iIndex)
    {
        m_nIndex = iIndex;
    }
    public void UpdateInfo()
    {

        // Missing data, a negative index, an index past the list or a null entry each leave the
        // widgets as they were.
        sanguoprotocol.EnemyAsset rInfo = PlayerData.Instance().GetDataObject<sanguoprotocol.EnemyAsset>(DataTypeIndex.DTI_Enemy);
        if (rInfo == null)
            return;
        if (m_nIndex < 0) return;
        if (m_nIndex >= rInfo.arrEnemyItem.Count)
            return;


        sanguoprotocol.EnemyItem rInfoItem = rInfo.arrEnemyItem[m_nIndex];
        if (rInfoItem == null)
            return;

        m_nPID = rInfoItem.iEnemyPID;
        // A PID of zero or less means the slot has no opponent, so the whole item is hidden and
        // the cached time and battle key are cleared. For a real opponent, the key combines the
        // PvP type, the PID and the last battle time.
        if (m_nPID > 0)
        {
             m_nLastTime = Convert.ToInt32(rInfoItem.LastTime);
             m_sBattleid = CSVUtility.MakeBattleRecordKey(EBattleType.EBT_PVP, m_nPID, m_nLastTime);
             gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);

            m_nLastTime = 0;
            m_sBattleid = string.Empty;

        }

        m_kLabName.text = rInfoItem.strName;
                int maxZhanli = rInfoItem.iMaxZhanli;

                m_kLabLevel.text = SYSInfoSystem.Instance().GetZhanliTitle(maxZhanli);


        // Zero or negative lost resources counts as a successful defense with an empty resource
        // line. For example, LostRes 120 shows the loss text followed by 120.
        if(rInfoItem.LostRes <= 0)
        {
            m_kLabBattleInfo.text = ConstString.DefensiveSuccess;
            m_kSSprResult.spriteName = "r1";
            m_kLabResInfo.text = string.Empty;
        }
        else
        {
            m_kLabBattleInfo.text = ConstString.DefensiveFailure;
            m_kSSprResult.spriteName = "r2";
            m_kLabResInfo.text = ConstString.CardSoulLoss + rInfoItem.LostRes;
        }

        // The span between server time and the battle's LastTime is turned into an elapsed-time
        // text.
        int _timespan = Singleton<UT_TimeSystem>.Instance().GetServerTimeSpan((ulong)rInfoItem.LastTime);
        m_kLabBattleTime.text = UTF8String.GetTimeDes(_timespan);


        for (int i = 0; i < ms_nMaxWJCount; ++i)
        {
            if (m_kWujianItems[i] != null)
            {
                // A slot whose card id is zero or less hides both its portrait and its name label.
                int nCardID = GetEnemyWarriorCardID(rInfoItem, i);
                if (nCardID > 0)
                {
                    m_kWujianItems[i].SetId(nCardID);
                    m_kWujianItems[i].gameObject.SetActive(true);
                    m_kLabWuJiang[i].text = CSVUtility.GetWarriorName(nCardID);
                    m_kLabWuJiang[i].gameObject.SetActive(true);
                }
                else
                {
                    m_kWujianItems[i].gameObject.SetActive(false);
                    m_kLabWuJiang[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Maps slot 0 to 4 onto WarriorID1 to WarriorID5; any other index returns 0, which the caller
    /// treats as an empty slot.
    /// </summary>
    int GetEnemyWarriorCardID(sanguoprotocol.EnemyItem rItem, int index)
    {
        switch (index)
        {
            case 0:
                return rItem.WarriorID1;
            case 1:
                return rItem.WarriorID2;
            case 2:
                return rItem.WarriorID3;
            case 3:
                return rItem.WarriorID4;
            case 4:
                return rItem.WarriorID5;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Asks the server to find the cached opponent as an enemy-type PvP target, sending
    /// CS_PVP_FIND_RES_TARGET along with the request.
    /// </summary>
    void OnBtnRevengeClick(GameObject go)
    {
        sanguoprotocol.CSPvPFindTarget rqsMessage = new sanguoprotocol.CSPvPFindTarget();
        rqsMessage.prototype = (ushort)sanguoprotocol.ProtocolID.PID_CS_PVP_FIND_TARGET;
        rqsMessage.pvptype = (int)sanguoprotocol.PVPType.PVP_TYPE_ENEMY;
        rqsMessage.targetid = m_nPID;
        Game.Instance().GetNetMsgSender().Send(rqsMessage, ProtocolType.CS_PVP_FIND_RES_TARGET);
    }

    void OnBtnBattleInfoClick(GameObject go)
    {
        if(m_sBattleid == string.Empty)
        {
            return;
        }

        StartCoroutine(GetBattleData());
    }

    /// <summary>
    /// This is a single attempt with no retry. If the download takes more than about one second of
    /// game time, fails, or the bytes do not deserialize into BattleData, nothing happens.
    /// </summary>
    IEnumerator GetBattleData()
    {
        float timeout = Time.time;
        WWWForm form = new WWWForm();
        // Posts the method name and the battle key as form fields to the battle-record URL.
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Method),
            CSVUtility.GetPhpMethodName(EUrlMethodType.EUMT_GETBRECORD));
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Battleid), m_sBattleid);
        WWW getBPkg = new WWW(Singleton<SdkInterface>.Instance().Data.BattleRecordUrl, form);
        yield return getBPkg;
        while (!getBPkg.isDone)
        {
            if (Time.time - timeout > 1)
            {
                yield break;
            }
            yield return new WaitForEndOfFrame();
        }

        if (!string.IsNullOrEmpty(getBPkg.error) || getBPkg.bytes == null || getBPkg.bytes.Length == 0)
            yield break;

        // The response body is deserialized as a protobuf BattleData. A null result from the cast
        // ends the coroutine; otherwise the battle system replays the record.
        MemoryStream kSteam = new MemoryStream(getBPkg.bytes);
        sanguoprotocol.BattleData battledata = NetReciever.m_kSerializer.Deserialize(kSteam, null, typeof(sanguoprotocol.BattleData)) as sanguoprotocol.BattleData;
        if (battledata == null)
        {
            yield break;
        }

        Singleton<SYSBattleSystem>.Instance().WatchRecord(battledata);
    }

    /// <summary>
    /// Sends the battle key as raw UTF-8 bytes and parses the reply text as JSON, stopping when the
    /// result is not a Hashtable.
    /// </summary>
    IEnumerator GetBattleAbstract()
    {
        float timeout = Time.time;
        byte[] sendByte = Encoding.UTF8.GetBytes(m_sBattleid);
        WWW getBPkg = new WWW(Singleton<SdkInterface>.Instance().Data.BattleRecordUrl, sendByte);
        yield return getBPkg;
        while (!getBPkg.isDone)
        {
            if (Time.time - timeout > 1)
            {
                yield break;
            }

            yield return new WaitForEndOfFrame();
        }
        Hashtable jsonHT = MiniJSON.jsonDecode(getBPkg.text) as Hashtable;
        if (jsonHT == null)
        {
            yield break;
        }

    }
}
