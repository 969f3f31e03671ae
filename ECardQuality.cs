/// <summary>
/// Card quality as the card table's nQuality holds it (1 to 5).
/// </summary>
public enum ECardQuality
{
    CQ_Silver = 2,
    CQ_Gold = 3,
    CQ_Diamond = 4,
    CQ_FiveStar = 5,
    ECQ_SR = 5
}
