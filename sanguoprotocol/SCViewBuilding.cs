/*
 * A building's view: a state node, which is null until set, and lists of its players and battle
 * pairs, which start empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCViewBuilding
    {
        public BuildingStateNode building_state;
        public List<BuildingPlayerNode> all_players = new List<BuildingPlayerNode>();
        public List<BuildingBattlePairNode> battle_pairs = new List<BuildingBattlePairNode>();
    }
}
