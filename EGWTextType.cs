/// <summary>
/// Text kinds of the guild war text table (m_iType).
/// </summary>
public enum EGWTextType
{
    EGWTT_Title = 1,
    EGWTT_Round,
    EGWTT_FX,
}
