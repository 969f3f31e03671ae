/// <summary>
/// Card type flags as Card.Common() returns them; 0 is an ordinary card.
/// </summary>
public enum ECardTypeFlag
{
    CTF_None = 0
}
