/*
 * Shows the red side's morale as twelve cells of one morale point each, with quarter-step partial
 * cells and cells marked for a pending cost. Awake clones the template into the cells. Start finds
 * the lowest skill morale cost among the red warriors. Each Update reads morale from
 * LogicDllInterface, redraws the cells and the label, starts guide 5 once when morale reaches that
 * cost plus a quarter, and turns on the encourage effects on the first frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBattleFieldMoralBar: MonoBehaviour
{
	private const int	ms_nCells = 12;
	private const int	ms_fMaxMoral = 12;
    private const float ms_f25Percent = 0.25f;
    private const float ms_f50Percent = 0.50f;
    private const float ms_f75Pervent = 0.75f;

	public GameObject	m_kItem;
	public GameObject[] m_kFx = new GameObject[4];
	public UILabel		m_kLabel;
	
	UISprite[]			m_kCells = new UISprite[ms_nCells];

	private float		m_fMorale;
	private int			m_nMoraleUsing;
    private bool        m_bCanFx = false;
    /// <summary>
    /// Stays at 100 when no red warrior has a known skill, which puts the guide threshold far above
    /// the 12 the bar can show.
    /// </summary>
    private int         m_nCurWarrirMinMorale = 100;
    private bool        m_bIsGuide = false;

	void Awake()
	{
		cloneItems();
	}

	void Start()
	{
		List<sanguoprotocol.WarriorDesc> kWarList = Singleton<SYSBattleSystem>.Instance().GetBattleWarrior(ESide.SIDE_Red);
		if (kWarList == null)
		{
			return;
		}

		for (int i = 0; i < kWarList.Count; ++i)
		{		
			sanguoprotocol.WarriorDesc kWarrior = kWarList[i];
			CSVSkill.Item kItem = CSVSkill.Instance().GetItem(kWarrior.nSkillID);
			if (kItem == null)
				continue;

			// Fractional skill costs are cut down to whole numbers before they are compared.
			int nMoral = (int)kItem.fNeedMoral;
			if (nMoral < m_nCurWarrirMinMorale)
				m_nCurWarrirMinMorale = nMoral;
		} // for
        m_bCanFx = true;
	}

	void Update()
	{
		_updateMorale();
	}

	void cloneItems()
	{
		Vector3 v = m_kItem.transform.localPosition;
        float fSize = m_kItem.transform.localScale.x;
        float _offset = 0;
        // Cells run left to right at the template's width, with an extra 6.5 gap after every third
        // cell, which makes four groups of three. Example: a width of 10 gives x offsets 0, 10,
        // 20, 36.5. The template is destroyed afterwards.
        for (int i = 0; i < ms_nCells; ++i)
        {
            GameObject obj = NGUITools.AddChild(m_kItem.transform.parent.gameObject, m_kItem);
            m_kCells[i] = obj.GetComponent<UISprite>();
            m_kCells[i].transform.localPosition = v + Vector3.right * _offset;
            _offset += fSize;
            if ((i + 1) % 3 == 0)
            {
                _offset += 6.5f;
            }
        }
        Destroy(m_kItem);
	}

	public void SetConsum(int nConsume)
	{
		m_nMoraleUsing = nConsume;
		SetMorale(m_fMorale, m_nMoraleUsing);
	}
	
	/// <summary>
	/// 切换士气格图片
	/// </summary>
	/// <param name="fMoral">士气值.</param>
	/// <param name="nConsumCells">要消耗的格数.</param>
	public void SetMorale(float fMoral, int nConsumCells)
	{	
		// If any cell is missing, the bar is not redrawn.
		for (int i = 0; i < ms_nCells; ++i)
		{
			if (m_kCells[i] == null)
				return;
		}
		
		// 超出上界
		fMoral = Mathf.Min(fMoral, ms_fMaxMoral);
        //Reset
        for (int i = 0; i < ms_nCells; ++i)
        {
            m_kCells[i].spriteName = "empty";   
        }
		// 2.红色上面
		int nIndex = Mathf.FloorToInt(fMoral);
        if (nIndex < 0) { nIndex = 0; }
		for (int i = 0; i < nIndex; i++)
        {	     
            m_kCells[i].spriteName = "full";
        }
       
        // 3.最上面调整比例
        if (nIndex < ms_nCells)
        {
	        float fPercent = fMoral - nIndex;
	        if (fPercent < ms_f25Percent)
	        {        
	        }
	        else if (fPercent < ms_f50Percent)
	        {
		        m_kCells[nIndex].spriteName = "25%";
	        }
	        else if (fPercent < ms_f75Pervent)
	        {
		        m_kCells[nIndex].spriteName = "50%";
	        }
	        else
	        {
		        m_kCells[nIndex].spriteName = "75%";
	        }
        } // if

		// 4.要消耗的目标士气值
        nConsumCells = Mathf.Min(nConsumCells, 12);
        for (int i = 0; i < nConsumCells; ++i)
        {
            m_kCells[i].spriteName = "using";
        }
	}
    /// <summary>
    /// 激活的气氛条灯光效果
    /// </summary>
    void SetFxActive()
    {
        for(int i = 0; i < 4; ++i)
        {                              
            // Effect i lights up when the whole part of the encourage morale is at least i+1.
            // Example: 2.7 lights the first two. Nothing here turns an effect off.
            if(((int)Singleton<SYSBattleSystem>.Instance().m_fEncourageMoral) >= i + 1 )
            {
                m_kFx[i].SetActive(true);
            }                                                                                                                       
        }
    }

	void _updateMorale()
	{
		m_fMorale = LogicDllInterface.GetMorale(0);
		SetMorale(m_fMorale, m_nMoraleUsing);
		m_kLabel.text = Mathf.RoundToInt(m_fMorale) + "/" + ms_fMaxMoral;

        // m_bIsGuide keeps the guide from starting again on later frames. Guide pauses the battle,
        // and OnGuideFinish unsubscribes and resumes it.
        if (m_fMorale >= (m_nCurWarrirMinMorale + ms_f25Percent) && !PlayerData.Instance().IsGuideFinish(5) && !m_bIsGuide)
        {
            Guide();
        }

        if (m_bCanFx)
        {
            SetFxActive();
            m_bCanFx = false;
        }
	}

    void Guide()
    {
        MessageHelper.Broadcast(MessageName.MN_BattlePause, true);
        Game.Instance().GetGuide().Show(5, gameObject);
        Game.Instance().GetGuide().m_kFinishGuide += OnGuideFinish;

        m_bIsGuide = true;
    }

    void OnGuideFinish()
    {
        Game.Instance().GetGuide().m_kFinishGuide -= OnGuideFinish;
        MessageHelper.Broadcast(MessageName.MN_BattlePause, false);
    }

    void OnDestroy()
    {

    }
}
