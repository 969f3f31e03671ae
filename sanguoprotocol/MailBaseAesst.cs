/*
 * Wraps a list of MailBaseData entries, created empty on construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class MailBaseAesst
    {
        public List<MailBaseData> kMailBaseAesst = new List<MailBaseData>();
    }
}
