/*
 * Wraps a list of EnemyItem entries, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class EnemyAsset
    {
        public List<EnemyItem> arrEnemyItem = new List<EnemyItem>();
    }
}
