/*
 * Carries one game event as an int code plus four typed parameter lists (int, uint, long and
 * string); each list is created empty, so readers need no null check.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GameEvent
    {
        public int eventtype;
        public List<int> intparam = new List<int>();
        public List<uint> uintparam = new List<uint>();
        public List<long> int64param = new List<long>();
        public List<string> strparam = new List<string>();
        // Event types the client sends for the mail screen.
        public const int EVENT_REQ_MAIL_DETAIL = 351;
        public const int EVENT_REQ_MAIL_AFFIX = 353;
        /// <summary>
        /// Nested event codes run from 1101 to 1110; eventtype is a plain int, so storing one of
        /// these values there needs an explicit cast.
        /// </summary>
        public enum GE_EventTypes
        {
            ET_Contribution = 1101,
            ET_Visit = 1102,
            ET_Exile = 1103,
            ET_Promote = 1104,
            ET_Cornucopia = 1105,
            ET_CornucopiaReward = 1106,
            ET_ApplyHandle = 1107,
            ET_ApplyRefuseAll = 1108,
            ET_PassApply = 1109,
            ET_RaitfyPlayerState = 1110,
        }
    }
}
