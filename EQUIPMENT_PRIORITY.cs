/// <summary>
/// Difficulty index under which the equipment pack guide is recorded in PlayerData.GetLevelOpened.
/// </summary>
public enum EQUIPMENT_PRIORITY
{
    EP_BAG = 0
}
