/// <summary>
/// Two browse states: BS_Default at 0 and BS_Decompose at 1.
/// </summary>
public enum EBrowseState
{
    BS_Default = 0,
    BS_Decompose
}
