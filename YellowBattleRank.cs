/// <summary>
/// Picks between the players ranking (0) and the guilds ranking (1).
/// </summary>
public enum YellowBattleRank
{
    EPlayers = 0,
    EGuilds = 1,
}
