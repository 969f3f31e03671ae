/*
 * Describes one mail attachment; bValid and bUsed are declared as ints, not bools.
 */
namespace sanguoprotocol
{
    public partial class MailAffixData
    {
        public int bValid;
        public int iType;
        public int iAffixParam1;
        public int iNum;
        public int bUsed;
    }
}
