/// <summary>
/// Indexes into the limit list read by PlayerData.GetIndexLimitValue.
/// </summary>
public enum IndexLimit
{
    IL_TroopsCountLimitKey = 0,
    IL_CardLevelMax = 1
}
