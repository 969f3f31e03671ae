/// <summary>
/// State of a game server in the server list.
/// </summary>
public enum ServiceState
{
    Good = 0,
    Normal = 1,
    Busy = 2,
    Maintance = 3,
}
