/*
 * Holds two member counts, an extra_rewards value and a jubaopen_news string list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildActivityInfo
    {
        public uint jubaopen_member_count;
        public uint huangjin_member_count;
        public uint extra_rewards;
        public List<string> jubaopen_news = new List<string>();
    }
}
