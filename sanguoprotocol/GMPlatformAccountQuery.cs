/*
 * Carries one account ID string for a query; it defaults to empty.
 */
namespace sanguoprotocol
{
    public partial class GMPlatformAccountQuery
    {
        public string strAccountID = "";
    }
}
