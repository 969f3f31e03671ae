/*
 * Records one guild news item: operation type and time, actor and character names, and two data
 * fields.
 */
namespace sanguoprotocol
{
    public partial class GuildNewsInfo
    {
        public uint op_type;
        public uint op_time;
        public string op_name = "";
        public uint char_uid;
        public string char_name = "";
        public uint news_data;
        public uint news_data1;
    }
}
