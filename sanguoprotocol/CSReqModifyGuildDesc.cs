/*
 * Carries a new guild description that is empty by default rather than null.
 */
namespace sanguoprotocol
{
    public partial class CSReqModifyGuildDesc
    {
        public string new_desc = "";
    }
}
