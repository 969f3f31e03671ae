using UnityEngine;

/// <summary>
/// A soldier figure of a warrior (unit index 1 and up).
/// </summary>
public class NPC : Unit
{
    public NPC(GameObject kObj, Warrior kWarrior, int nIndex, EMiliType eMiliType)
        : base(kObj, kWarrior, nIndex, eMiliType)
    {
    }
}
