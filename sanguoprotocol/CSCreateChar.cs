/*
 * Character creation request with a prototype, an avatar number and a name that defaults to empty.
 */
namespace sanguoprotocol
{
    public partial class CSCreateChar
    {
        public int prototype;
        public int avatar;
        public string name = "";
    }
}
