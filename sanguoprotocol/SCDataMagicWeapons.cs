/*
 * Lists OneMagicWeapon records plus a separate int list of materials; both start empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCDataMagicWeapons
    {
        public List<OneMagicWeapon> weapons = new List<OneMagicWeapon>();
        public List<int> materials = new List<int>();
    }
}
