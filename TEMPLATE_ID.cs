/// <summary>
/// Function-unlock ids checked with SYSInfoSystem.IsOpened, and the game event the card split
/// waits for (the card event, whose operation CO_DELETE the split sends).
/// </summary>
public static class TEMPLATE_ID
{
    public const int TPL_FuncUnlock_TroopMgr = 3;
    public const int TPL_FuncUnlock_CardSplit = 4;
    public const int PTC_CS_CARDSPIT = (int)EventType.ET_RECIEVE_CARD;
}
