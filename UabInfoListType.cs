/// <summary>
/// The package lists, in the order of UabManager.UAB_LIST_FILENAMES.
/// </summary>
public enum UabInfoListType
{
    Critical,
    Essential,
    Deferred,
}
