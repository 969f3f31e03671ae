/// <summary>
/// Three equipment types numbered 0 to 2, EET_XJ through EET_JM.
/// </summary>
public enum EEquipmentType
{
    EET_XJ = 0,
    EET_JG,
    EET_JM,
}
