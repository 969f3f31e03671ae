/*
 * The message fields of a warrior group: csvid, the military type as an int, and force,
 * intelligence, troops and morale as floats. It also holds skill, zhanfa, nation and level ints, a
 * start position, range, speed, two flags, and passive skill ids in a list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class WarriorDesc
    {
        public int csvid;
        public int nMiliType;
        public float nForce;
        public float nIntelligence;
        public float nTroops;
        public float fMorale;
        public int nSkillID;
        public int nZhanfa;
        public float fStartPosX;
        public float fStartPosY;
        public int nNation;
        public int nLevel;
        public int nAdvLevel;
        public int nSkillPriority;
        public int gender;
        public int ability;
        public float attackRange;
        public float speed;
        public bool summonedunit;
        public bool hasMatchWeapon;
        public List<int> passiveskills = new List<int>();
    }
}
