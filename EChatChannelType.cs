/// <summary>
/// Chat channels numbered 0 to 2: world, guild and private.
/// </summary>
public enum EChatChannelType
{
    CCT_World = 0,
    CCT_Guild = 1,
    CCT_Private = 2,
}
