/// <summary>
/// Game event types of cards, mail, notices and messages.
/// </summary>
public static class EventType
{
    public const int GE_INVALID_NAME = 3;
    public const int GE_RECIEVE_NOTICE = 4;
    public const int GE_POP_MESSAGE_BOX = 5;
    public const int GE_GET_MAIL_DETAIL_INFO = sanguoprotocol.GameEvent.EVENT_REQ_MAIL_DETAIL;
    public const int GE_GET_MAIL_AFFIX = sanguoprotocol.GameEvent.EVENT_REQ_MAIL_AFFIX;
    public const int ET_RECIEVE_CARD = 8;
    public const int ET_CardCompound = 9;
    public const int ET_StoneUpgrade = 10;
}
