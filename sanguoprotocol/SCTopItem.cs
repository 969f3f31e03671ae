/*
 * One ranking entry: rank, player id and name, maxZhanli, param1, score and avatar id. The name
 * starts empty.
 */
namespace sanguoprotocol
{
    public partial class SCTopItem
    {
        public int rank;
        public int playerID;
        public string playername = "";
        public int maxZhanli;
        public int param1;
        public int score;
        public int avatarID;
    }
}
