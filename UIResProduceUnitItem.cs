/*
 * Shows one resource-producing city slot: whether it is open, how much resource has piled up, its
 * level and an event marker, and lets the player harvest or open the unit. Init sets the locked
 * look and takes the name from the CSV row for the given id. SetData then refreshes the slot from
 * server data. Harvesting sends a request to the server, while the open button broadcasts a
 * message carrying the slot index and id.
 */
using UnityEngine;
using ProtoBuf;

public class UIResProduceUnitItem : MonoBehaviour
{
    public GameObject m_kBtnHarvest;
    public GameObject m_kBtnOpen;

    public UISprite m_kSprBaseBG;
    public UISprite m_kSprNameBG;
    public UISprite m_kSprValueBG;
    public UILabel m_kLabName;
    public UIPrompt m_kLabPrompt;
    int m_nIndex;
    int m_nID;

    string strCityName;
	void Start () 
    {
        UIEventListener.Get(m_kBtnHarvest).onClick += OnBtnHarvestClick;
        UIEventListener.Get(m_kBtnOpen).onClick += OnBtnOpenClick;

    }

    /// <summary>
    /// Draws the locked state; a later SetData call changes it when the unit is valid.
    /// </summary>
    public void Init(int iIndex, int iID)
    {
        m_nIndex = iIndex;
        m_nID = iID;

        var info = CSVResProductUnit.Instance().GetItem(m_nID);
        m_kSprBaseBG.spriteName = "ChengCHi_Hei";
        strCityName = info.strName;
        m_kLabName.text = strCityName;
        m_kBtnHarvest.SetActive(false);
        m_kBtnOpen.SetActive(true);
    }

    public void SetData(sanguoprotocol.SCResourceProduceAsset.ResUnit rData, int iIndex)
    {
        // A bValid of 0 means the unit is not open and gets the same locked look as Init.
        if(rData.bValid == 0)
        {
            m_kSprBaseBG.spriteName = "ChengCHi_Hei";
            m_kBtnHarvest.SetActive(false);
            m_kBtnOpen.SetActive(true);
        }
        else
        {
            m_kSprBaseBG.spriteName = "ChengChi";
            m_kBtnOpen.SetActive(true);
            
            int time = Singleton<UT_TimeSystem>.Instance().GetServerTimeSpan((ulong)rData.harvesttime);

            //秒产出
            int resRate = Singleton<SysResProduce>.Instance().GetResProduceRate(iIndex,false);
            // The accumulated amount is the rate times the elapsed time divided by 60, plus the
            // server's left-over amount. The arithmetic is integer before the double conversion,
            // so for rate 10 and time 1200 the first term is 10 * 1200 / 60 = 200.
            double restRes = resRate * time / 60 + rData.leftRes;

            bool bPicActive = true;
            string strPic = string.Empty;
            // Three tiers by pile size relative to the rate: at least 240 times, at least 60
            // times, or at least 5 times. With rate 10, a pile of 200 fails 2400 and 600 but
            // passes 50, giving the third sprite. Below 50 the harvest button is hidden and the
            // sprite name is emptied.
            if (restRes >= resRate * 60 * 4)
            {
                strPic = "DaKaHunZiYuan";
            }
			else if (restRes >= resRate * 60 * 1)
			{
				strPic = "ZhongKaHunZiYuan";
			}
			else if (restRes >= resRate * 5)
			{
				strPic = "XiaoKaHunZiYuan";
			}
			else
			{
				bPicActive = false;
			}

            m_kBtnHarvest.SetActive(bPicActive);
            m_kSprValueBG.spriteName = strPic;
            m_kLabName.text = strCityName + " Lv." + rData.iLevel.ToString();
      }

		// The event marker is updated whether or not the unit is valid.
		bool bEvent = rData.iEventFlag > 0;

		m_kLabPrompt.SetData(bEvent);
    }

    void OnBtnHarvestClick(GameObject kGo)
    {
        // The button's current visibility decides between sending a harvest request and
        // broadcasting the open-unit message.
        if (m_kBtnHarvest.activeSelf)
            SendReqHarvest(m_nIndex);
        else
            MessageHelper.Broadcast(MessageName.MN_ShowOpenUnitUI, m_nIndex, m_nID);
        
    }

    void OnBtnOpenClick(GameObject kGo)
    {
        MessageHelper.Broadcast(MessageName.MN_ShowOpenUnitUI, m_nIndex, m_nID);
    }


    void SendReqHarvest(int iIndex)
    {
        sanguoprotocol.CSHarvestResUnit rqsMessage = new sanguoprotocol.CSHarvestResUnit();
        rqsMessage.prototype = (ushort)sanguoprotocol.ProtocolID.PID_CS_RES_PRODUCE_HARVEST_RES_UNIT;
        rqsMessage.unitindex = iIndex;
        Game.Instance().GetNetMsgSender().Send(rqsMessage, ProtocolType.CS_RES_PRODUCE_GET_RES);
        
        // After the request, the screen waits on the GET game event with the given timing values,
        // and a harvest sound plays.
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForGameEvent((int)SYSMsgWaitSystem.GAME_EVENT_TYPE.GET, 0.5f, 5f, 0, 0);
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "ResProduce/Harvest", false, 1f, null);
    }
}
