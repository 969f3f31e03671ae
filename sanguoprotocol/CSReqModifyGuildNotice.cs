/*
 * Carries a new guild notice that is empty by default rather than null.
 */
namespace sanguoprotocol
{
    public partial class CSReqModifyGuildNotice
    {
        public string new_notice = "";
    }
}
