/// <summary>
/// The effect quality the player chose, kept in the config (Effect_Quality). It also sets how many
/// other players the city shows.
/// </summary>
public class QualityManager : Singleton<QualityManager>
{
    static readonly int[] MAX_ACTIVE_PLAYER = { 5, 10, 20 };

    public QualityLevel CurrentQualityLevel
    {
        get { return GetQualityLevel(); }
    }

    public int MaxActivePlayer
    {
        get { return MAX_ACTIVE_PLAYER[(int)GetQualityLevel()]; }
    }

    /// <summary>
    /// A stored value out of range reads as High.
    /// </summary>
    public QualityLevel GetQualityLevel()
    {
        int nLevel = Singleton<ConfigSystem>.Instance().GetInt(ConfigSystem.ConfigType.Effect_Quality);
        if (nLevel < (int)QualityLevel.Low || nLevel > (int)QualityLevel.High)
        {
            return QualityLevel.High;
        }
        return (QualityLevel)nLevel;
    }

    public void SetQualityLevel(QualityLevel eLevel)
    {
        Singleton<ConfigSystem>.Instance().SetInt(ConfigSystem.ConfigType.Effect_Quality, (int)eLevel);
    }
}
