/// <summary>
/// Game event types of the arena, challenges, chat, guild war and invitations.
/// </summary>
public static class GameEventID
{
    public const int GameEventID_ArenaChance = 90;
    public const int GameEventID_ArenaGift = 91;
    public const int GameEventId_ArenaLevelChange = 92;
    public const int GameEventID_ArenaInfo = 93;
    public const int UI_OPEN_CHALLENGE_UI = 94;
    public const int CLICK_CHALLENGE_ITEM = 95;
    public const int CHAT_BANNED_STATE = 96;
    public const int GUILD_WAR_CMD = 97;
    public const int EV_ID_INVIT_NAME = 98;
    public const int GE_InviteAwardReq = 99;
    public const int GE_ActivityGoldCardReq = 100;
}
