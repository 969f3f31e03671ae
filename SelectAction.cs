/// <summary>
/// What a click did to a drag panel's item.
/// </summary>
public enum SelectAction
{
    None = 0,
    Select,
    Cancel
}
