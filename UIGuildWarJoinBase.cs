/*
 * Hosts the guild war join window with two tabs, the bid panel and the detail panel. Start adds
 * the shared title bar under the anchor and opens on the bid tab. OnChangePanel treats the join
 * button as the bid tab and any other sender as the detail tab. Before showing the detail panel it
 * calls SetData to request its data, and it swaps the two button backgrounds to mark the active
 * tab.
 */
using UnityEngine;

public class UIGuildWarJoinBase : MonoBehaviour 
{
    public GameObject m_kBtnJoin;
    public GameObject m_kBtnDetail;
    public UISprite m_kSprJoinBg;
    public UISprite m_kSprDetailBg;
    public UIGuildWarJoinApply m_kPanelJoin;
    public UIGuildWarJoinDetail m_kPanelDetail;
    public GameObject m_kAnchor;

	void Start () 
    {
        // ? title
        GameObject goTitle = UIManager.GetTitleUI();
        UIManager.AddChild(m_kAnchor, goTitle);
        goTitle.transform.localPosition = new Vector3(0.0f, 285.2761f, -10.0f);

        m_kPanelJoin.gameObject.SetActive(true);
        m_kPanelDetail.gameObject.SetActive(false);

        UIEventListener.Get(m_kBtnJoin).onClick += OnChangePanel;
        UIEventListener.Get(m_kBtnDetail).onClick += OnChangePanel;
	}

    void OnChangePanel(GameObject kGo)
    {
        if (kGo == m_kBtnJoin)
        {
            m_kPanelJoin.gameObject.SetActive(true);
            m_kPanelDetail.gameObject.SetActive(false);

            m_kSprJoinBg.spriteName = "ButtonBgG3";
            m_kSprDetailBg.spriteName = "ButtonBgG";
        }
        else
        {
            m_kPanelDetail.SetData();
            m_kPanelJoin.gameObject.SetActive(false);
            m_kPanelDetail.gameObject.SetActive(true);

            m_kSprJoinBg.spriteName = "ButtonBgG";
            m_kSprDetailBg.spriteName = "ButtonBgG3";
        }
    }

    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Guild_War_Join);
    }
}
