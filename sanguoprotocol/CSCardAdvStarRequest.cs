/*
 * Request naming two card guids and a target card CSV id, all integers.
 */
namespace sanguoprotocol
{
    public partial class CSCardAdvStarRequest
    {
        public int nparentCardGuid;
        public int nextraCardGuid;
        public int targetCardCsvId;
    }
}
