/// <summary>
/// Guild war season stages (stage_idx); EGD_ values are the stages of a battle round (m_iStage).
/// </summary>
public enum EGuildWarState
{
    ES_Idle = 0,
    ES_Bid = 1,
    ES_Deploy = 2,
    ES_Battle = 3,
    ES_Peace = 4,
    EGD_SelectCity = 1,
    EGD_SecondBattle = 2,
}
