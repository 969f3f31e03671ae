/*
 * Fills one bidding row with the guild name and bid count, showing "???" for a count of 0. Rows in
 * the first four places that have a count get an NGUI colour tag, and the row then activates
 * itself.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuildWarJoinApplyItem : MonoBehaviour 
{
    public UILabel m_kLabGuildName;
    public UILabel m_kLabNum;

    public void SetData(GuildWarBidSimpleNode data, int nIndex)
    {
        m_kLabGuildName.text = data.name;
        if (data.bid_count == 0)
            m_kLabNum.text = "???";
        else
        {
            m_kLabNum.text = data.bid_count.ToString();
            if (nIndex < 4)
            {
                m_kLabGuildName.text = "[FFCC33]" + m_kLabGuildName.text;
                m_kLabNum.text = "[FFCC33]" + m_kLabNum.text;
            }
        }
        
        this.gameObject.SetActive(true);
    }
}
