/// <summary>
/// Title bar types given to UITitle.SetTitleType.
/// </summary>
public enum EDialogType
{
    Title_Common_Red = 1,
    Title_SR_Red = 2
}
