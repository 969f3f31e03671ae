/// <summary>
/// Indexes into the limit list read by PlayerData.GetIndexLimitValue.
/// </summary>
public enum EIndexValueType
{
    IVT_UpgradeToLevel = 2
}
