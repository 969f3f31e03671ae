/*
 * Holds the new guild notice string, which defaults to empty.
 */
namespace sanguoprotocol
{
    public partial class SCModifyGuildNotice
    {
        public string new_notice = "";
    }
}
