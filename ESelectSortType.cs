/// <summary>
/// Select sort types numbered 0 to 3, from SST_None to SST_Militype.
/// </summary>
public enum ESelectSortType
{
    SST_None = 0,
    SST_Quality,
    SST_Country,
    SST_Militype
}
