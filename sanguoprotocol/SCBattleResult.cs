/*
 * Carries a battle as a list of Frame entries. Each Frame holds its Actions plus red and blue side
 * values, and each Action can point at several targets through TargetDetail entries. Every list
 * starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCBattleResult
    {
        public List<SCBattleResult.Frame> frames = new List<SCBattleResult.Frame>();
        public partial class Action
        {
            public int warriorID;
            /// <summary>
            /// Holds an ActionType value as a plain int, so comparing it with the enum needs a
            /// cast, and a number outside the enum still fits.
            /// </summary>
            public int actionType;
            public int actionValue;
            public float posx;
            public float posy;
            public List<SCBattleResult.Action.TargetDetail> targetWarriors = new List<SCBattleResult.Action.TargetDetail>();
            public partial class TargetDetail
            {
                public int targetID;
                public float detailValue;
                public int nSkillIndex;
            }
        }
        public partial class Frame
        {
            public List<SCBattleResult.Action> actions = new List<SCBattleResult.Action>();
            /// <summary>
            /// Hit points, force and intel are kept as separate float lists for each side, while
            /// morale is a single float per side.
            /// </summary>
            public List<float> redhp = new List<float>();
            public List<float> bluehp = new List<float>();
            public float redSideMorale;
            public float blueSideMorale;
            public List<float> redForce = new List<float>();
            public List<float> blueForce = new List<float>();
            public List<float> redIntel = new List<float>();
            public List<float> blueIntel = new List<float>();
        }
        /// <summary>
        /// Values are set explicitly from 0 to 13, so the numbers stored in Action.actionType stay
        /// fixed even if members are reordered.
        /// </summary>
        public enum ActionType
        {
            ActionType_Format = 0,
            ActionType_Move = 1,
            ActionType_Attack = 2,
            ActionType_SkillCast = 3,
            ActionType_Dead = 4,
            ActionType_Cure = 5,
            ActionType_Win = 6,
            ActionType_PKStart = 7,
            ActionType_PKEnd = 8,
            ActionType_Passive = 9,
            ActionType_EquipPlace = 10,
            ActionType_EquipTrigger = 11,
            ActionType_EquipEffect = 12,
            ActionType_Idle = 13,
        }
    }
}
