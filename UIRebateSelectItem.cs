/*
 * Shows one choice in the rebate reward grid. Init displays either a hero card view or an icon
 * with its quantity drawn in digit sprites, and a click reports m_iRewardIndex back to the owning
 * UIRebate. UIRebate sets m_iRewardIndex, calls Init when it fills the grid and toggles the grey
 * mask through SetGrey.
 */
using UnityEngine;
using sanguoprotocol;


public class UIRebateSelectItem : MonoBehaviour
{
    
    public GameObject		m_kCardRoot;
    /// <summary>
    /// Created on the first hero Init and reused by later Init calls on the same item.
    /// </summary>
    UIRemoteCard m_kRemoteCard;

    public GameObject m_kObjSelectNormal;
	public UITexture		m_kTexBG;
	public UITexture		m_kTexBigIcon;
    public UITexture        m_kTexCardMask;
    /// <summary>
    /// Number of digit sprites, which is also the widest value that can be shown, including a
    /// trailing K.
    /// </summary>
    public static int MAX_VALUE_NUM_COUNT = 7;
    public UISprite[] m_kSpriteValue = new UISprite[MAX_VALUE_NUM_COUNT];
    public UIRebate m_kUIActivity;
    public int m_iRewardIndex;

    void Start()
    {
    }

    /// <summary>
    /// For a hero reward, iRewardNum is the card id. For other rewards the icon is cleared,
    /// reloaded by reward type when a texture name exists, and iRewardNum is drawn as digits.
    /// </summary>
    public void Init(int iRewardType, int iRewardNum)
    {
        if (iRewardType == (int)ERewardType.REWARDTYPE_HERO)
        {
            m_kObjSelectNormal.SetActive(false);
            m_kCardRoot.gameObject.SetActive(true);
            Card _card = new Card(iRewardNum, 1, 0);

            if (m_kRemoteCard == null)
            {
                m_kRemoteCard = UICardFactory.GetUIRemoteCard();
                UIManager.AddChild(m_kCardRoot, m_kRemoteCard.gameObject);
                m_kRemoteCard.gameObject.SetActive(true);
                m_kRemoteCard.gameObject.transform.localPosition = new Vector3(170.0f, -75.0f, 0.0f);
            }
            m_kRemoteCard.SetReomoteCard(_card);
        }
        else
        {
            m_kObjSelectNormal.SetActive(true);
            m_kCardRoot.gameObject.SetActive(false);
            m_kTexBigIcon.mainTexture = null;

            string reName = SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)iRewardType,1,-1);
            if (reName != null)
            {
                RenderUtility.LoadUITexture(m_kTexBigIcon, reName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            }

            m_kTexBigIcon.MakePixelPerfect();

            _setNumber(m_kSpriteValue, iRewardNum);

        }

    }

    void Update()
    {

    }

    //得到需要偏移的量（例如00X放到中间，那么偏移量就是1 * NUM_SPRITEWIDTH 像素）
    int _offSet(int numLen)
    {
        //错误检查
        if (numLen <= 0 || numLen > MAX_VALUE_NUM_COUNT)
        {
            return -1;
        }

        // E.g. 3 digits give (7 - 3) / 2 = 2, so they fill slots 2 to 4.
        return (MAX_VALUE_NUM_COUNT - numLen) / 2;
    }

    /// <summary>
    /// Hides every digit sprite, then lights a centered run of sprites for the value.
    /// </summary>
    void _setNumber(UISprite[] rSprNumList, int iValue)
    {
        //先隐藏所有绑定的气泡数字Sprite
        for (int i = 0; i < MAX_VALUE_NUM_COUNT; i++)
            rSprNumList[i].gameObject.SetActive(false);

        // 传来的参数和程序逻辑问题，超出10亿则显示0
        if (iValue < 0 || iValue >= 1000000000)
        {
            // An out-of-range value shows a single 0 in the middle slot.
            rSprNumList[3].spriteName = _getNumSprString('0');
            rSprNumList[3].gameObject.SetActive(true);
            return;
        }

        // 当数字达到8位时，需压缩为 K 显示
        if (iValue >= 10000000)
        {
            // Values from 10,000,000 up are shown in thousands followed by K; e.g. 12,345,678
            // becomes 12345 in slots 1 to 5, with K in slot 6.
            iValue /= 1000;
            string str = iValue.ToString();

            int i;
            int offset = _offSet(str.Length);
            for (i = 0; i < str.Length; i++)
            {

                rSprNumList[i + offset].spriteName = _getNumSprString(str[i]);
                rSprNumList[i + offset].gameObject.SetActive(true);
            }

            rSprNumList[i + offset].spriteName = _getNumSprString('k');
            rSprNumList[i + offset].gameObject.SetActive(true);
        }
        else
        {
            // Up to seven digits fit directly; e.g. 42 goes into slots 2 and 3.
            string str = iValue.ToString();

            int offset = _offSet(str.Length);
            
            for (int i = 0; i < str.Length; i++)
            {
                rSprNumList[i + offset].spriteName = _getNumSprString(str[i]);
                rSprNumList[i + offset].gameObject.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Maps a character to its sprite name; any unexpected character falls back to the 0 sprite.
    /// </summary>
    string _getNumSprString(char cNum)
    {
        switch (cNum)
        {
            case '0':
                return "0";
            case '1':
                return "1";
            case '2':
                return "2";
            case '3':
                return "3";
            case '4':
                return "4";
            case '5':
                return "5";
            case '6':
                return "6";
            case '7':
                return "7";
            case '8':
                return "8";
            case '9':
                return "9";
            case 'k':
                return "Text_K";
            default:
                return "0";
        }
    }

    /// <summary>
    /// Forwards this item's reward index to UIRebate as the new selection.
    /// </summary>
    public void OnClick()
    {
        m_kUIActivity.SetSelectedRewardIndex(m_iRewardIndex);
    }

    public void SetGrey(bool bGrey)
    {
        m_kTexCardMask.gameObject.SetActive(bGrey);
    }
}
