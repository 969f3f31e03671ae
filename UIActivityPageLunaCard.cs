/*
 * Shows the luna card activity page: the activity's time text, the days of reward left on a paid
 * card, and the card's duration from the activity row, each as two-slot digit sprites. SetData
 * returns false and leaves the page as it was when the row, the player's luna card asset, or this
 * activity's entry in that asset is missing. Only a wrong activity type also hides the page.
 */
using UnityEngine;
using System;
using sanguoprotocol;

/// <summary>
/// 活动界面月光宝盒界面
/// </summary>
public class UIActivityPageLunaCard : MonoBehaviour
{

    public UILabel m_labelActivityTime = null;                     // 界面活动时间及持续时间

    public UISprite[] m_spriteRewardDaysNum = new UISprite[MAX_CNT_DAYSNUM];    // 可领奖次数

    public UISprite[] m_spriteLunaCardDaysNum = new UISprite[MAX_CNT_DAYSNUM];  // 月光宝盒时长    

    /// <summary>
    /// Two digit slots per number, so values 0 to 99 can be shown.
    /// </summary>
    private const int MAX_CNT_DAYSNUM = 2;


	// Use this for initialization
	void Start ()
    {
        
	}

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="iActivityID"></param>
    public bool SetData(int iActivityID)
    {
        //设置月光宝盒数据
        CSVActivity.Item kItem = CSVActivity.Instance().GetItem(iActivityID);
        if (kItem == null)
            return false;

        if (kItem.nType != (int)ActivityType.ActivityType_PageLunaCard)
        {
            gameObject.SetActive(false);
            return false;
        }

        SCLunaCardData kLunaCardData = null;
        SCLunaCardAsset kLunaCardAsset = PlayerData.Instance().GetDataObject<SCLunaCardAsset>(DataTypeIndex.DTI_LunaCardAsset);
        if( kLunaCardAsset == null)
            return false;

        //获取当前活动月光宝盒数据
        foreach (var item in kLunaCardAsset.kLunaCardDatas)
        {
            if (iActivityID == item.iActivityID)
            {
                kLunaCardData = item;
                break;
            }
        }

        if( kLunaCardData == null)
            return false;

        //设置活动开始和持续的时间
        m_labelActivityTime.text = kItem.strDefaultTimeDes;

        //设置可领取天数
        int iCntRewardDays = 0;
        // Unpaid cards show 0 reward days.
        if (kLunaCardData.bPaid == true)
        {
            // Seconds left until iCDEndTime, divided by 86400 with integer division, so 3 days and
            // 5 hours left gives 3.
            iCntRewardDays = (int)(kLunaCardData.iCDEndTime - (long)Singleton<UT_TimeSystem>.Instance().GetServerTime()) / 86400 ; 
        }

        _setNumber(m_spriteRewardDaysNum, iCntRewardDays,MAX_CNT_DAYSNUM);

        //设置月光宝盒时长
        _setNumber(m_spriteLunaCardDaysNum, kItem.nParam3, MAX_CNT_DAYSNUM);
        // The page is shown only after every number has been set.
        gameObject.SetActive(true);
        return true;
    }


    void _setNumber(UISprite[] rSprNumList, int iValue, int maxNumCount)
    {
        // Every slot is hidden first, so a value that is out of range shows nothing at all.
        foreach (var item in rSprNumList)
	    {
		    item.gameObject.SetActive(false);
    	}

        // With two slots the limit is 10^2 - 1 = 99. Negative values are rejected too.
        if (iValue > Math.Pow(10, maxNumCount) - 1 || iValue < 0)
        {
            return;
        }

        string kValue = iValue.ToString();
        // Digits fill slots from the left: 7 uses slot 0 only, and 42 uses slots 0 and 1.
        for (int i = 0; i < kValue.Length; ++i)
        {
            rSprNumList[i].spriteName = _getNumSprString(kValue[i]);
            rSprNumList[i].gameObject.SetActive(true);
        }
    }

    string _getNumSprString(char cNum)
    {
        switch (cNum)
        {
            case '0':
                return "Zero0_Tex";
            case '1':
                return "One1_Tex";
            case '2':
                return "Two2_Tex";
            case '3':
                return "Three3_Tex";
            case '4':
                return "Four4_Tex";
            case '5':
                return "Five5_Tex";
            case '6':
                return "Six6_Tex";
            case '7':
                return "Seven7_Tex";
            case '8':
                return "Eight8_Tex";
            case '9':
                return "Nine9_Tex";
            default:
                return "Zero0_Tex";
        }
    }

}
