/*
 * Guild donation request carrying a single unsigned donate id.
 */
namespace sanguoprotocol
{
    public partial class CSReqDonateToGuild
    {
        public uint donate_id;
    }
}
