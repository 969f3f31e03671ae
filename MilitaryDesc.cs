using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// The warrior descriptions of one side, in the order of the side's warrior ids.
/// </summary>
public partial class MilitaryDesc
{
    private List<WarriorDesc> m_lsGroupDefs = new List<WarriorDesc>();

    public void AddGroupDef(WarriorDesc kDef)
    {
        m_lsGroupDefs.Add(kDef);
    }

    public int GetGroupDefCount()
    {
        return m_lsGroupDefs.Count;
    }

    public WarriorDesc GetGroupDefAt(int nIndex)
    {
        return m_lsGroupDefs[nIndex];
    }
}
