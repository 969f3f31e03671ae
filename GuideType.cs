/// <summary>
/// The guides by the number their callers show them with, which is also the guide's bit in the
/// server's finished guides (CSFinishGuide.eGuideType, PlayerData.IsGuideFinish).
/// </summary>
public enum GuideType
{
    GUIDE_TYPE_STORY = 0,
    GUIDE_TYPE_TECHNOLOGY,
    GUIDE_TYPE_BUZHEN,
    GUIDE_TYPE_RESTRAINT,
    GUIDE_TYPE_VIP,
    GUIDE_TYPE_SKILL,
    GUIDE_TYPE_PRODUCERES,
    GUIDE_TYPE_PLUNDER,
    GUIDE_TYPE_BUZHEN2,
    GUIDE_TYPE_WEAPON,
}
