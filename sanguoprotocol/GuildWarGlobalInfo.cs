/*
 * Holds the guild war, round and stage indexes, a stage end time and an in_guild_war value.
 */
namespace sanguoprotocol
{
    public partial class GuildWarGlobalInfo
    {
        public uint guild_war_idx;
        public uint round_idx;
        public uint stage_idx;
        public uint stage_end_time;
        public uint in_guild_war;
    }
}
