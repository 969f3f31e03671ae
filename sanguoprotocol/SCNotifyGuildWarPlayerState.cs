/*
 * Wraps GuildWarPlayerState entries in a player_state list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCNotifyGuildWarPlayerState
    {
        public List<GuildWarPlayerState> player_state = new List<GuildWarPlayerState>();
    }
}
