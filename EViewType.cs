/// <summary>
/// View types numbered 0 to 3: EVT_None, then normal, global, detail.
/// </summary>
public enum EViewType
{
    EVT_None = 0,
    EVT_Normal,
    EVT_Global,
    EVT_Detail,
}
