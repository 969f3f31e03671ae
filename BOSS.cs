using UnityEngine;

/// <summary>
/// The commander figure of a warrior (unit index 0).
/// </summary>
public class BOSS : Unit
{
    public BOSS(GameObject kObj, Warrior kWarrior, int nIndex, EMiliType eMiliType)
        : base(kObj, kWarrior, nIndex, eMiliType)
    {
    }
}
