/*
 * Request carrying a prototype and a list of nested vector2 entries that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class CSTroopsBuzhenInfo
    {
        public int prototype;
        public List<CSTroopsBuzhenInfo.vector2> positions = new List<CSTroopsBuzhenInfo.vector2>();
        public partial class vector2
        {
            /// <summary>
            /// This vector2 is a nested class with two floats and an integer zhanfa, not a library
            /// vector type.
            /// </summary>
            public float fx;
            public float fy;
            public int zhanfa;
        }
    }
}
