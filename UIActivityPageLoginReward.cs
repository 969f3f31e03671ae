/*
 * Shows the login-reward activity page. SetData first hides every icon and digit. For a login-page
 * activity it then shows the time text, all three type icons, and each of the row's three
 * parameters as digit sprites.
 */
using UnityEngine;
using sanguoprotocol;


/// <summary>
/// 活动界面登陆有礼界面
/// </summary>
public class UIActivityPageLoginReward : MonoBehaviour
{
    public UISprite[] m_kSprTime = new UISprite[SYSActivityLoginReward.MAX_TIME_NUM_COUNT];
    public GameObject[] m_kTypeIcon = new GameObject[MAX_TYPE_COUNT];
    public UISprite[] m_kSprValue1 = new UISprite[MAX_VALUE_NUM_COUNT];
    public UISprite[] m_kSprValue2 = new UISprite[MAX_VALUE_NUM_COUNT];
    public UISprite[] m_kSprValue3 = new UISprite[MAX_VALUE_NUM_COUNT];
    
    public UILabel m_kLabTime = new UILabel();

    public static int MAX_VALUE_NUM_COUNT = 6;
    public static int MAX_TYPE_COUNT = 3;



	// Use this for initialization
	void Start ()
    {
        
	}

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="iActivityID"></param>
    public void SetData(int iActivityID)
    {
        // Clears the previous display first, so digits from a longer earlier number do not remain
        // visible.
        _hide();
        CSVActivity.Item kItem = CSVActivity.Instance().GetItem(iActivityID);
        if (kItem.nType != (int)ActivityType.ActivityType_PageLogin)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        m_kLabTime.text = kItem.strDefaultTimeDes;  

        for (int i = 0; i < MAX_TYPE_COUNT; ++i)
        {
            m_kTypeIcon[i].gameObject.SetActive(true);
        }
        _setNumber(m_kSprValue1, kItem.nParam1);
        _setNumber(m_kSprValue2, kItem.nParam2);
        _setNumber(m_kSprValue3, kItem.nParam3);
    }

    void _hide()
    {
        for (int i = 0; i < MAX_TYPE_COUNT; ++i)
        {
            m_kTypeIcon[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < MAX_VALUE_NUM_COUNT; ++i)
        {
            m_kSprValue1[i].gameObject.SetActive(false);
            m_kSprValue2[i].gameObject.SetActive(false);
            m_kSprValue3[i].gameObject.SetActive(false);
        }
    }


    void _setNumber(UISprite[] rSprNumList, int iValue)
    {
        // Values outside 0..999999, which would need more than six slots, show a single 0 instead.
        if (iValue < 0 || iValue >= 1000000)
        {
            rSprNumList[0].spriteName = _getNumSprString('0');
            rSprNumList[0].gameObject.SetActive(true);
            return;
        }
        string kValue = iValue.ToString();
        // One sprite per decimal digit, left to right: 1500 fills slots 0 to 3 with 1, 5, 0, 0.
        for (int i = 0; i < kValue.Length; ++i )
        {
            rSprNumList[i].spriteName = _getNumSprString(kValue[i]);
            rSprNumList[i].gameObject.SetActive(true);
        }
    }

    string _getNumSprString(char cNum)
    {
        switch (cNum)
        {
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
            case '0':
            // Any character other than 1 to 9 maps to the zero sprite.
            default:
                return "Zero0_Tex";
        }
    }
}
