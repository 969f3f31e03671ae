/*
 * Holds the player ID, a player name that defaults to empty, and an avatar model.
 */
namespace sanguoprotocol
{
    public partial class SCDataUser
    {
        public uint uiPlayerID;
        public string playername = "";
        public int avatarmodel;
    }
}
