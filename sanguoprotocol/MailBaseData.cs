/*
 * Describes one mail: ID, text ID, a uint receive time, a read flag stored as int, three strings
 * that default to empty, an int parameter list and a list of MailAffixData attachments.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class MailBaseData
    {
        public int iID;
        public int iTextID;
        public uint iReciveTime;
        public int bRead;
        public string strName = "";
        public string strTitle = "";
        public string strText = "";
        public List<int> iParam = new List<int>();
        public List<MailAffixData> kAffixData = new List<MailAffixData>();
    }
}
