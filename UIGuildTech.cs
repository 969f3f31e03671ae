/*
 * Shows the guild tech panel: four tech rows, each with a name and level, the current effect and
 * the effect at the next level. Start wires the close and help buttons and asks SYSGuild for the
 * tech list. Update then polls the guild-tech dirty flag each frame and, whenever it differs from
 * the last value seen, rebuilds every label through InitUI. All four rows share one level taken
 * from the server reply, and their values come from the CSVGuildTech rows for that level and the
 * level after it.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuildTech : MonoBehaviour 
{

    public UILabel[] m_kArrLabTechName;
    public UILabel[] m_kArrLabCurTechDesc;
    public UILabel[] m_kArrLabNextTechDesc;
    public GameObject m_kClose;
    public GameObject m_kHelp;

    private int m_nTechLevel = 0;
    /// <summary>
    /// Read when the component is constructed, so InitUI first runs only once the flag changes
    /// after that point.
    /// </summary>
    private int m_nTechFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildTech);

	void Start () 
    {
        UIEventListener.Get(m_kClose).onClick += OnClose;
        UIEventListener.Get(m_kHelp).onClick += OnHelp;
        Singleton<SYSGuild>.Instance().OnReqTechList();
	}

	void Update ()
    {
        int nTempFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildTech);
        if (nTempFlag != m_nTechFlag)
        {
            InitUI();
            m_nTechFlag = nTempFlag;
        }
	}

    private void InitUI()
    {
        SCGetGuildTech kTechInfo = Singleton<SYSGuild>.Instance().GetTechList();
        if (kTechInfo == null)
            return;

        // The reply carries one level for the whole guild and all four rows show it, so level 3
        // puts "Lv 3" on each name and reads table rows 3 and 4.
        m_nTechLevel = (int)kTechInfo.guild_tech_level;
        CSVGuildTech.Item kCurTech = CSVGuildTech.Instance().GetItem(m_nTechLevel);
        if (kCurTech == null)
            return;

        // name
        m_kArrLabTechName[0].text = ConstString.UI_GuildTechName01 + " Lv " + m_nTechLevel;
        m_kArrLabTechName[1].text = ConstString.UI_GuildTechName02 + " Lv " + m_nTechLevel;
        m_kArrLabTechName[2].text = ConstString.UI_GuildTechName03 + " Lv " + m_nTechLevel;
        m_kArrLabTechName[3].text = ConstString.UI_GuildTechName04 + " Lv " + m_nTechLevel;

        // current
        m_kArrLabCurTechDesc[0].text = ConstString.UI_GuildTechCur + ": " + ConstString.UI_GuildTechDesc01 + kCurTech.nResourcePercentCount + "%";
        m_kArrLabCurTechDesc[1].text = ConstString.UI_GuildTechCur + ": " + ConstString.UI_GuildTechDesc02 + kCurTech.nPlunderPercentCount + "%";
        m_kArrLabCurTechDesc[2].text = ConstString.UI_GuildTechCur + ": " + ConstString.UI_GuildTechDesc03 + kCurTech.nCardDecPercentCount + "%";
        m_kArrLabCurTechDesc[3].text = ConstString.UI_GuildTechCur + ": " + ConstString.UI_GuildTechDesc04 + kCurTech.nJunlingValue;

        // A missing row for the next level marks the cap: with level 10 and no row 11, all four
        // next labels show the max-level text instead of values.
        CSVGuildTech.Item kNextTech = CSVGuildTech.Instance().GetItem(m_nTechLevel + 1);
        if (kNextTech == null)
        {
            m_kArrLabNextTechDesc[0].text = ConstString.UI_GuildTechMaxLevel;
            m_kArrLabNextTechDesc[1].text = ConstString.UI_GuildTechMaxLevel;
            m_kArrLabNextTechDesc[2].text = ConstString.UI_GuildTechMaxLevel;
            m_kArrLabNextTechDesc[3].text = ConstString.UI_GuildTechMaxLevel;
        }
        else
        {
            // next
            m_kArrLabNextTechDesc[0].text = ConstString.UI_GuildTechNext + ": " + ConstString.UI_GuildTechDesc01 + kNextTech.nResourcePercentCount + "%";
            m_kArrLabNextTechDesc[1].text = ConstString.UI_GuildTechNext + ": " + ConstString.UI_GuildTechDesc02 + kNextTech.nPlunderPercentCount + "%";
            m_kArrLabNextTechDesc[2].text = ConstString.UI_GuildTechNext + ": " + ConstString.UI_GuildTechDesc03 + kNextTech.nCardDecPercentCount + "%";
            m_kArrLabNextTechDesc[3].text = ConstString.UI_GuildTechNext + ": " + ConstString.UI_GuildTechDesc04 + kNextTech.nJunlingValue;
        }

        
    }

    private void OnClose(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseGuildTech();
    }

    private void OnHelp(GameObject kGo)
    {
        GameObject go = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildTech);
        // The help window is moved by this panel's own local position plus one unit toward
        // negative z, the same z offset the other popups here use.
        go.transform.localPosition += this.gameObject.transform.localPosition + new Vector3(0.0f, 0.0f, -1.0f);
    }
}
