namespace sanguoprotocol
{
    // A guild's line of the guild war ranking as UIGuildWarScoreRankItem shows it, named as in
    // GuildWarPlayerScore.
    public partial class GuildWarGuildScore
    {
        public string guild_name = "";
        public uint rank;
        public uint round_win;
    }
}
