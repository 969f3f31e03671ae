/// <summary>
/// Three chat top item states numbered 0 to 2: Off, On and New.
/// </summary>
public enum ChatTopItemState
{
    CTIS_Off = 0,
    CTIS_On,
    CTIS_New,
}
