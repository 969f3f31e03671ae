/// <summary>
/// Result codes for a name change: taken, invalid, or accepted.
/// </summary>
enum ChangeNameType
{
    CNT_NameAlreadyExisted = 0,
    CNT_InvalidChangeName = 1,
    CNT_ChangeNameOK = 2,
}
