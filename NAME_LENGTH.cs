/// <summary>
/// Accepted length of a player name.
/// </summary>
public enum NAME_LENGTH
{
    NAME_LEN_ACCEPT_LOW = 2,
    NAME_LEN_ACCEPT_MAX = 12
}
