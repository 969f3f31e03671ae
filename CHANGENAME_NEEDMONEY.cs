/// <summary>
/// Money a name change costs.
/// </summary>
public enum CHANGENAME_NEEDMONEY
{
    CHANGENAME_NEEDMONEY_VALUE = 100
}
