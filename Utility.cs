using UnityEngine;

public class Utility
{
    /// <summary>
    /// Position of kTarget seen from kOrigin, in world units.
    /// </summary>
    public static Vector3 CalcRelationPostion(Transform kOrigin, Transform kTarget)
    {
        return kTarget.position - kOrigin.position;
    }
}
