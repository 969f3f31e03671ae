/*
 * A ranking list: a table id, a changed flag, two date ints and entries that start as an empty
 * list.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCTopList
    {
        public int topCsvID;
        public bool changed;
        public int updateDate;
        public int nextResetDate;
        public List<SCTopItem> topItems = new List<SCTopItem>();
    }
}
