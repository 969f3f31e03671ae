using UnityEngine;

/// <summary>
/// Fief (resource produce) screen. Its six production units are numbered from 1; the value minus
/// one indexes the units of SCResourceProduceAsset.
/// </summary>
public class UIResProduce : MonoBehaviour
{
    public enum EUnitIndex
    {
        EUI_Unit1 = 1,
        EUI_Unit2,
        EUI_Unit3,
        EUI_Unit4,
        EUI_Unit5,
        EUI_Unit6,
    }
}
