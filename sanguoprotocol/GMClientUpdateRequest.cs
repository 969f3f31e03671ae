/*
 * Carries source and destination IDs, a signature string that defaults to empty, and two loose
 * parameter lists, one of ints and one of strings.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GMClientUpdateRequest
    {
        public int srcClient;
        public int destServer;
        public string signature = "";
        public List<int> intparam = new List<int>();
        public List<string> strparam = new List<string>();
    }
}
