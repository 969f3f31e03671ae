/*
 * Lists troops as nested OneTroop records, each naming five card guids, a magic weapon guid, a
 * float position, zhanfa and SkillPriority; usingplan and planindex are plain ints next to the
 * list.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCDataTroops
    {
        public List<SCDataTroops.OneTroop> troops = new List<SCDataTroops.OneTroop>();
        public int usingplan;
        public int planindex;
        public partial class OneTroop
        {
            public int commandercardguid;
            public int fujiangcardguid;
            public int junshicardguid;
            public int xianfengcardguid;
            public int shinvcardguid;
            public int magicweaponguid;
            public float fx;
            public float fy;
            public int zhanfa;
            public int SkillPriority;
        }
    }
}
