namespace sanguoprotocol
{
    public partial class SCTopItem
    {
        public int rank;
        public uint playerID;
        public string playername = "";
        public int maxZhanli;
        public int param1;
        public int score;
        public int avatarID;
    }
}
