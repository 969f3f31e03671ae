/*
 * Shows a battle record summary with the attacker in slot 0 and the defender in slot 1, each with
 * a name and a head picture. Fill dims the loser's head and shows a cross on it. SetCenter hides
 * any entry more than two positions away from a center index supplied by the caller.
 */
using UnityEngine;
using sanguoprotocol;

public class UIRecordAbstract : MonoBehaviour {
    public GameObject m_kBtnWatch;
    public GameObject[] m_kTexCross = new GameObject[2] {null, null };
    public UITexture[] m_kTexHead = new UITexture[2] {null, null};
    public UILabel[] m_kName = new UILabel[2] {null, null};
    public   int m_nRound { get; private set; }
    public   int m_nTeamid { get; private set; }
    public   SYSTeamBattleSystem.RecordAbstract m_kRecord { get; private set; }
    private int m_nIndex = -1;
    public   void SetIndex(int index)
	{
        m_nIndex = index;
	}
  	public   void SetCenter(int center)
	{
		// E.g. index 5 stays visible for centers 3 to 7; the index is -1 until SetIndex is called.
		if(Mathf.Abs(m_nIndex - center) > 2)
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
		}
	}
    public   void Fill(SYSTeamBattleSystem.RecordAbstract record)
    {
        m_kRecord = record;
        m_kName[0].text = record.attackname;
        RenderUtility.LoadUITexture(m_kTexHead[0], CSVUtility.GetHeadPath(record.attackavatar), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "UITexture/card_list/whosmall");
        m_kName[1].text = record.defencename;
        RenderUtility.LoadUITexture(m_kTexHead[1], CSVUtility.GetHeadPath(record.defenceavatar), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "UITexture/card_list/whosmall");
        // A win means the attacker won, so slot 0 stays bright; otherwise slot 1 does.
        int result = 0;
        if (record.win)
            result = 0;
        else
            result = 1;
        m_kTexHead[result].color = Color.white;
        m_kTexCross[result].SetActive(false);
        m_kTexHead[1 - result].color = new Color(0.396078447f, 0.396078447f, 0.396078447f, 1);
        m_kTexCross[1 - result].SetActive(true);
    }
}
