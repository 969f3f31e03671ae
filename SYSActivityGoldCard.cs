/*
 * Drives a card activity on the client. Table data supplies a time text, four card descriptions,
 * four card table IDs and a completion threshold, while the player's progress comes from the
 * activity system. JoinIn and SelectCardDifficulty send outgoing actions to the server as
 * CS_ACTIVITY_EVENT messages. Incoming events in OnAcivityEvent open the card screen, open the
 * formation screen for a battle, or record a drawing result for the UI to fetch with GetResult and
 * drop with DeleteResult.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One drawing result; the three fields come from intparam indexes 2, 3 and 4 of a case-5 server
/// event.
/// </summary>
public class GoldCardResult
{
    public int m_nCardIndex;
    public int m_nOriPercent;
    public int m_nCurPercent;
};

public class SYSActivityGoldCard : SYSAcivityBase
{
    /// <summary>
    /// Stays null until a case-5 event arrives and after DeleteResult; each new case-5 event
    /// replaces the previous result.
    /// </summary>
    private GoldCardResult m_kResult;
    public string m_strTime = string.Empty;
    public string[] m_strDes = new string[4];
    public SYSActivityGoldCard() { }

    public override bool InitEx(CSVActivity.Item rItem)
    {
        m_strTime = rItem.strDefaultTimeDes;
        m_strDes[0] = rItem.strParam2;
        m_strDes[1] = rItem.strParam3;
        m_strDes[2] = rItem.strParam4;
        m_strDes[3] = rItem.strParam5;
        return true;
    }

    public override bool SetInfo(sanguoprotocol.ActivityInfoData rItem)
    {
		return true;
    }

    public override void OnAcivityEvent(sanguoprotocol.GameEvent kGameEvent)
    {
        if (3 > kGameEvent.intparam.Count)
        {
            Debug.LogError("Activity GoldCard GameEvent param not enough. server error");
            return;
        }
        // Index 1 carries the action code; anything other than 0, 2 or 5 falls through without
        // effect.
        switch (kGameEvent.intparam[1])
        {
            case 0:         // open goldcard UI
                {
                    GameObject obj = Singleton<UIManager>.Instance().ShowGoldCardUI();
                    UIActivityGoldCard goldCardUI = obj.GetComponent<UIActivityGoldCard>();
                    goldCardUI.SetActivityID(m_iAcivityID);
                }
                break;
            case 2:         // join battle
                {
                    GameObject obj = Singleton<UIManager>.Instance().ShowBuzhenActivityUI(kGameEvent.intparam[2]);
                    UIBuzhenMain buzhenMainUI = obj.GetComponent<UIBuzhenMain>();
                    buzhenMainUI.SetExitConfirm(true);
                }
                break;
            case 5:         // Notify Drawing Result
                {
                    GoldCardResult kresut = new GoldCardResult();
                    kresut.m_nCardIndex = kGameEvent.intparam[2];
                    kresut.m_nOriPercent = kGameEvent.intparam[3];
                    kresut.m_nCurPercent = kGameEvent.intparam[4];
                    m_kResult = kresut;
                }
                break;
            default:
                break;
        }
    }

    public GoldCardResult GetResult()
    {
        return m_kResult;
    }
    public void DeleteResult()
    {
        m_kResult = null;
    }

    public void SelectCardDifficulty(int nCardIndex, EActivityGoldCardBattleMode eMode)
    {
        sanguoprotocol.GameEvent gameEvent = new sanguoprotocol.GameEvent();

        // Sends [activity ID, 1, card index, mode], while JoinIn sends [activity ID, 0].
        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_iAcivityID);
        gameEvent.intparam.Add(1);
        gameEvent.intparam.Add(nCardIndex);
        gameEvent.intparam.Add((int)eMode);
        Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_ACTIVITY_EVENT);
    }

    public bool IsGotOneCard()
    {
        // A card counts as obtained when its player parameter is at least 100. With iParam {120,
        // 100, 30, 99} two cards count, so a threshold nParam6 of 3 returns false. Missing player
        // data leaves the count at 0.
        int nCheck = 0;
        sanguoprotocol.ActivityPlayerData kplayerData = Singleton<SYSActivitySystem>.Instance().GetPlayerDataById(m_iAcivityID);
        if(null != kplayerData)
        {
            for(int i = 0; i < 4; ++i)
            {
                if(kplayerData.iParam[i] >= 100)
                {
                    ++nCheck;
                }
            }
        }
        CSVActivity.Item kitme = CSVActivity.Instance().GetItem(m_iAcivityID);
        if(nCheck >= kitme.nParam6)
        {
            return true;
        }
        return false;
    }

    public int GetCardCsvID(int nIndex)
    {
        CSVActivity.Item kitme = CSVActivity.Instance().GetItem(m_iAcivityID);
        // Card index 0 to 3 selects nParam1 to nParam4; other indexes give 0.
        if( 0 == nIndex)
        {
            return kitme.nParam1;
        }
        else if( 1 == nIndex )
        {
            return kitme.nParam2;
        }
        else if(2 == nIndex)
        {
            return kitme.nParam3;
        }
        else if(3 == nIndex)
        {
            return kitme.nParam4;
        }
        return 0;
    }

    public string GetCardDes(int nIndex)
    {
        // Guards the four-slot array, returning an empty string for indexes outside 0 to 3.
        if(0 > nIndex || 4 <= nIndex)
        {
            return string.Empty;
        }
        return m_strDes[nIndex];
    }

    public override bool JoinIn()
    {
        sanguoprotocol.GameEvent gameEvent = new sanguoprotocol.GameEvent();

        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_iAcivityID);
        gameEvent.intparam.Add(0);

        Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_ACTIVITY_EVENT);
        return true;
    }
}
