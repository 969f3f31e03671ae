/// <summary>
/// Level ids that stand for a guide step in PlayerData.GetLevelOpened.
/// </summary>
public enum GuideSymbolType
{
    GST_BUY_EQUIPMENT_PACK = 10
}
