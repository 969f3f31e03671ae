/*
 * Shows the battle records between two teams for a round as a scrolling grid of up to 18 reused
 * items, and can download a record for replay. Awake clones the item template into the grid once
 * and attaches a watch-button handler to each clone. Fill takes records from SYSTeamBattleSystem
 * and fills and shows as many items as it can. Update refills when the Records data version
 * changes and passes a center index, taken from the scroll offset, to the filled items. A watch
 * click posts the battle id to the record URL, deserializes the reply as BattleData and starts a
 * replay.
 */
using UnityEngine;
using System.IO; 
using System.Collections;
using System.Collections.Generic;
using sanguoprotocol;

public class UIPVPRecords : MonoBehaviour
{
    public GameObject m_kGrid;
    public GameObject m_kItem;
    public GameObject m_kPrompt;
    /// <summary>
    /// Holds only the clones in which a UIRecordAbstract was found, in creation order, so its count
    /// can be below maxrecord.
    /// </summary>
    private List<UIRecordAbstract> m_kRecords = new List<UIRecordAbstract>();

    public int m_nTeamID1 { get; private set; }
    public int m_nTeamID2 { get; private set; }
    public int m_nRound { get; private set; }

    int m_nVersion = -1;
    /// <summary>
    /// Starts at -1 so the first computed center index always counts as a change.
    /// </summary>
    int m_nCenterIndex = -1;
   
    const int maxrecord = 18;

	void Awake() 
    {
        // The template is made active while cloning, so the clones start active and
        // GetComponentInChildren, which skips inactive objects by default, can find their record
        // component.
        m_kItem.SetActive(true);
        for (int i = 0; i < maxrecord; i++)
        {
            GameObject go = NGUITools.AddChild(m_kGrid, m_kItem);
           
            UIRecordAbstract abs = go.GetComponentInChildren<UIRecordAbstract>();
            if (abs != null)
            {
                m_kRecords.Add(abs);
                // Every record's watch button shares one handler, which finds the clicked record
                // by comparing button objects.
                UIEventListener.Get(abs.m_kBtnWatch).onClick += OnRecordClick;
            }
                
            // Each clone is hidden until Fill gives it a record.
            go.SetActive(false);
        }

        m_kItem.SetActive(false);
	}

    void Start()
    {
        // The prompt shows until Fill receives a non-null record list.
        m_kPrompt.SetActive(true);
    }

	void Update() 
    {      
        if (m_nVersion != GetDataVersion())
        {
            m_nVersion = GetDataVersion();
            Refresh();
        }

        // The center is computed only once the grid has finished repositioning, so positions from
        // an unsettled layout are not used.
        if (!m_kGrid.GetComponent<UIGrid>().repositionNow)
        {
            // The scroll parent's local y is divided by the cell height, floored, and increased by
            // one; a y of 250 with a cell height of 100 gives floor(2.5) + 1 = 3.
            int centerindex = Mathf.FloorToInt(m_kGrid.transform.parent.transform.localPosition.y / m_kGrid.GetComponent<UIGrid>().cellHeight ) + 1;
            if (m_nCenterIndex != centerindex)
            {
                m_nCenterIndex = centerindex;

                foreach (var record in m_kRecords)
                {
                    // The center is passed only to records whose team id is not -1.
                    if(record.m_nTeamid != -1)
                        record.SetCenter(m_nCenterIndex);
                }
            }
        }
	}

    void Refresh()
    {
        Fill(m_nRound, m_nTeamID1, m_nTeamID2);
    }

    void OnRecordClick(GameObject go)
    {
        foreach (var  rd in m_kRecords)
        {
            if(rd.m_kBtnWatch == go)
            {
                //request data by http
                StartCoroutine(GetBattleData(rd.m_kRecord.battleid));
                // Only the first record with a matching button starts a download.
                break;
            }
        }
    }

    int GetDataVersion()
    {
        return Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.Records);
    }

    /// <summary>
    /// The round and team ids are stored so Refresh can repeat the same query when the data version
    /// changes.
    /// </summary>
    public void Fill(int round, int teamid1, int teamid2)
    {
        this.m_nRound     = round;
        this.m_nTeamID1   = teamid1;
        this.m_nTeamID2   = teamid2;

        //get record
        List<SYSTeamBattleSystem.RecordAbstract> records = Singleton<SYSTeamBattleSystem>.Instance().GetRecord(m_nRound, m_nTeamID1, m_nTeamID2);

        // A null list changes nothing; an empty list hides every item and also hides the prompt.
        if (records != null)
        {
            int i = 0;
            for (; i < m_kRecords.Count && i < records.Count; i++)
            {
                m_kRecords[i].Fill(records[i]);
                m_kRecords[i].SetIndex(i);

                // The component sits below the clone root, so its parent is the object that is
                // shown or hidden.
                m_kRecords[i].transform.parent.gameObject.SetActive(true);
            }

            // Items past the end of the record list are hidden, so records from an earlier fill do
            // not linger.
            for (; i < m_kRecords.Count; i++)
            {
                m_kRecords[i].transform.parent.gameObject.SetActive(false);
            }

            // Asks UIGrid to lay out the items again; Update waits for this to finish before it
            // recomputes the center.
            m_kGrid.GetComponent<UIGrid>().repositionNow = true;
            m_kPrompt.SetActive(false);
        }
    }

    IEnumerator GetBattleData(string battleid)
    {
        // The start time is the base for the one-second limit checked below.
        float time = Time.time;

        //服务器的连接由这个form确定
        WWWForm form = new WWWForm();
        // The form carries two fields, the method name and the battle id, and their names and
        // values come from the CSV tables.
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Method), CSVUtility.GetPhpMethodName(EUrlMethodType.EUMT_GETBRECORD));     
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Battleid), battleid);
        string url = Singleton<SdkInterface>.Instance().Data.BattleRecordUrl;
        WWW www = new WWW(url, form);
       
        // Yielding the WWW object suspends the coroutine until the request completes.
        yield return www;

        // If the request is still not done, the coroutine gives up once more than a second has
        // passed since it started.
        while (!www.isDone)
        {
            if (Time.time - time > 1)
                yield break;

            yield return new WaitForEndOfFrame();
        }

        //倒序反列化
        if (!string.IsNullOrEmpty(www.error) || www.bytes == null || www.bytes.Length == 0)
            yield break;

        // The response bytes are read as one protobuf-style message of type BattleData with the
        // shared NetReciever serializer.
        MemoryStream kSteam = new MemoryStream(www.bytes);
        object kMsg = NetReciever.m_kSerializer.Deserialize(kSteam, null, typeof(BattleData));
        BattleData battledata = kMsg as BattleData;

        // A reply that does not deserialize to BattleData ends the coroutine without starting a
        // replay.
        if (battledata == null)
            yield break;

        // The team system's fighting flag is set before the replay starts.
        Singleton<SYSTeamBattleSystem>.Instance().m_bFighting = true;
        Singleton<SYSBattleSystem>.Instance().WatchRecord(battledata);
    }
}
