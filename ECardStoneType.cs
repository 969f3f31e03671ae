/// <summary>
/// The four gem types set into a card (GameConst.STONE_TYPE_COUNT).
/// </summary>
public enum ECardStoneType
{
    CST_Dragon = 0,
    CST_Tiger,
    CST_Rosefinch,
    CST_Redtortoise
}
