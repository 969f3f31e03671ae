/*
 * A list of skill casts that starts empty. Each cast gives a side, the frame it is cast on, the
 * caster's GID and the skill id.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SkillCastQueue
    {
        public List<SkillCastQueue.Item> items = new List<SkillCastQueue.Item>();
        public partial class Item
        {
            public int side;
            public int castFrame;
            public int casterGID;
            public int skillID;
        }
    }
}
