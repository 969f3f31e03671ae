/*
 * Builds up to four small player cards under this object for a UICardBrowse parent and reports
 * each card click to it by guid. A static flag shared by all seeds makes each loading coroutine
 * wait until no other seed is loading. Each card is created hidden and shown one frame later.
 * Release stops loading and destroys the cards so Load can build them again.
 */
using UnityEngine;
using System.Collections;

public class UIBrowseCardSeed : MonoBehaviour
{
    private UICardBrowse m_kParent;

    private int[] m_arrGuid = new int[] { 
        SYSCardSystem.INVALID_GUID,
        SYSCardSystem.INVALID_GUID,
        SYSCardSystem.INVALID_GUID,
        SYSCardSystem.INVALID_GUID
        };

    private bool m_bIsCheck;

    public void SetCheck(bool bIsCheck)
    {
        this.m_bIsCheck = bIsCheck;
    }

    public void SetGuid(int nIndex, int nGuid)
    {
        // Only slots 0 to 3 exist; other indexes are ignored.
        if (nIndex < 0 || nIndex > 3)
        {
            return;
        }
        m_arrGuid[nIndex] = nGuid;
    }

    public void SetParent(UICardBrowse kParent)
    {
        m_kParent = kParent;
    }

    public void Load()
    {
        if (m_bIsCurrentSeedLoadRequested)
        {
            return;
        }
        base.StartCoroutine("_LoadCard");
        m_bIsCurrentSeedLoadRequested = true;
    }

    /// <summary>
    /// 资源加载协同程序
    /// </summary>
    /// <returns></returns>
    IEnumerator _LoadCard()
    {
        //等待其他卡包加载完成。
        while (_isAnySeedLoading)
        {
            yield return null;
        }
        // Slots still holding INVALID_GUID are skipped, so empty slots leave gaps in the row.
        for (int i = 0; i < 4; i++)
        {
            if (m_arrGuid[i] == SYSCardSystem.INVALID_GUID)
            {
                continue;
            }
            _isAnySeedLoading = true;

            UIPlayerCard kPlayerCardUI = UICardFactory.GetUIPlayerCard();
            kPlayerCardUI.gameObject.SetActive(false);
            UIManager.AddChild(gameObject, kPlayerCardUI.gameObject);
            kPlayerCardUI.SetCardGuid(m_arrGuid[i], false);
            
            // Slots sit 233.33 apart from -350 to 350: slot 0 at -350, slot 1 at about -116.7,
            // slot 2 at about 116.7 and slot 3 at 350.
            kPlayerCardUI.gameObject.transform.localPosition = new Vector3(i * 233.33333F - 350, 0, -1);
            kPlayerCardUI.gameObject.transform.localScale = new Vector3(0.6F, 0.6F, 1);
            kPlayerCardUI.gameObject.name = "card" + i;
            kPlayerCardUI.gameObject.AddComponent<UIDragPanelContents>();
            UIEventListener.Get(kPlayerCardUI.gameObject).onClick += OnCardClick;
            kPlayerCardUI.SetDisplayType(EBigCardDisplayType.DT_Small);

            if (m_bIsCheck)
            {
                kPlayerCardUI.gameObject.AddComponent<UISelectItemCard>();
            }

            //等到渲染完成后显示，是为了避免一次显示过多卡片引起的卡顿
            yield return new WaitForEndOfFrame();
            kPlayerCardUI.gameObject.SetActive(true);
        }
        _isAnySeedLoading = false;
    }

    void OnCardClick(GameObject kGo)
    {
        int nGuid = kGo.GetComponent<UIPlayerCard>().GetGuid();
        m_kParent.onCardClick(nGuid);
    }

    public void Release()
    {
        if (!m_bIsCurrentSeedLoadRequested)
        {
            return;
        }
        stopLoad();
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount stays the same while
            // this loop runs.
            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
    }

    void OnDestroy()
    {
        m_kParent = null;
        stopLoad();
    }

    void stopLoad()
    {
        StopCoroutine("_LoadCard");
        m_bIsCurrentSeedLoadRequested = false;
        // This also clears the shared flag, so seeds waiting in their coroutine can go ahead.
        _isAnySeedLoading = false;
    }

    static bool _isAnySeedLoading = false;

    bool m_bIsCurrentSeedLoadRequested = false;

    public static void Reset()
    {
        _isAnySeedLoading = false;
    }
}
