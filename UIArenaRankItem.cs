/*
 * Fills one arena ranking row with a rank number, a name and two level strings, then prefixes
 * every label of the row with an NGUI color tag when the name equals the local player's name.
 */
using UnityEngine;
using System;


public class UIArenaRankItem : MonoBehaviour
{
	public UILabel m_kLabZhanliLevel;
    public UILabel m_kLabBattleLevel;
	public UILabel m_kLabName;
    public UILabel m_kIndex;

	// Use this for initialization
	void Start()
	{

	}

	public void SetData(int Index,string strName, string strZhanliLevel, string strBattleLevel)
    {         
        string szPlayerColor = "[FFCC33]";

        m_kIndex.text = Index.ToString();
        m_kLabName.text = strName;
        m_kLabZhanliLevel.text = strZhanliLevel;
        m_kLabBattleLevel.text = strBattleLevel;

        // The match is an exact string comparison, so any other entry that carries the same name
        // as the player is tinted too.
        if (strName == PlayerData.Instance().GetPlayerName())
        {
            m_kIndex.text = szPlayerColor + m_kIndex.text;
            m_kLabName.text = szPlayerColor + m_kLabName.text;
            m_kLabZhanliLevel.text = szPlayerColor + m_kLabZhanliLevel.text;
            m_kLabBattleLevel.text = szPlayerColor + m_kLabBattleLevel.text;
        }

    }

}
