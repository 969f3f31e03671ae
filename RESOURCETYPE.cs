/// <summary>
/// Kinds of a mail attachment.
/// </summary>
public enum RESOURCETYPE
{
    RES_HERO_COPIES = 1,
    RES_WEAPON = 2,
}
