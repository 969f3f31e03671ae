/// <summary>
/// Five broadcast types with consecutive values starting at 7011.
/// </summary>
public enum EBroadcastType
{
    BC_CardGolden = 7011,
    BC_CardAdv,
    EB_ResProduct_Open,
    EB_ResProduct_LevelUp,
    EB_ResProduct_Plunder_Win,
}
