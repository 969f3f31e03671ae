/*
 * Collects arena battle entries in a list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ArenaBattleRecordInfo
    {
        public List<ArenaBattleInfoData> kBattleInfo = new List<ArenaBattleInfoData>();
    }
}
