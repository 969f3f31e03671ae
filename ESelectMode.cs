/// <summary>
/// Selection modes: SM_Single is 0 and SM_Multi is 1.
/// </summary>
public enum ESelectMode
{
    SM_Single = 0,
    SM_Multi
}
