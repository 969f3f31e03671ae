using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// The warrior descriptions of one side, in the order of the side's warrior ids.
/// </summary>
public class MilitaryDesc
{
    /// <summary>
    /// Military types up to MIL_LEFT are fighting troops that a side counts; the ones above are
    /// towers, turrets and made objects.
    /// </summary>
    public static class MIL_TYPE
    {
        public const EMiliType MIL_LEFT = EMiliType.MT_GongBing;
    }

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
