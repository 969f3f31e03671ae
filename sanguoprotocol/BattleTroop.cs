/*
 * One side's troop in a battle: pid, warrior and equipment lists created empty, and skillQueue and
 * tech references that stay null until set.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class BattleTroop
    {
        public uint pid;
        public List<WarriorDesc> warriors = new List<WarriorDesc>();
        public List<EquipDesc> equipments = new List<EquipDesc>();
        public SkillCastQueue skillQueue;
        public TechRestraint tech;
        public float extramorale;
        public int hitnum;
        public int zhanli;
    }
}
