/*
 * One ranking row: two integers and a name that defaults to empty.
 */
namespace sanguoprotocol
{
    public partial class ArenaTotalRankData
    {
        public int iZhanli;
        public int iTotalValue;
        public string strName = "";
    }
}
