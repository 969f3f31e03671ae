/// <summary>
/// Where a card is in use. CUS_Plan1 plus a plan's index marks a card used in another troop plan,
/// so the values after CUS_Plan1 are kept for the later plans.
/// </summary>
public enum ECardUsingState
{
    CUS_Commander = 0,
    CUS_Xianfeng,
    CUS_Junshi,
    CUS_Fujiang,
    CUS_Shinv,
    CUS_ResProduce,
    CUS_Plan1,
    CUS_Free = 100
}
