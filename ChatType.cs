/// <summary>
/// Chat channel types; the channel list is indexed by them.
/// </summary>
public enum ChatType
{
    CT_World = 0,
    CT_Organization = 1,
    CT_Private = 2,
}
