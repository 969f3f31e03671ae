/// <summary>
/// Redeem outcome: 0 is success, then already used is 1 and error code is 2.
/// </summary>
public enum eHttpRedeemState
{
    eHRS_Success = 0,
    eHRS_Already_Used,
    eHRS_Error_Code,
}
