/*
 * Sums up a troop: an unsigned pid, a zhanli value, three strings that start empty and a list of
 * csv ids.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class TroopAbstract
    {
        public uint pid;
        public int zhanli;
        public string pname = "";
        public string sname = "";
        public string head = "";
        public List<int> csvid = new List<int>();
    }
}
