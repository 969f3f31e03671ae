/// <summary>
/// Result of a character creation request.
/// </summary>
public enum CreateCharResult
{
    CREATECHAR_SUCCESS = 0,
    CREATECHAR_NAME_EXIST = 1,
}
