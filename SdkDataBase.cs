/// <summary>
/// What a channel's build knows of its SDK and its servers: the channel, the language it is made
/// for, its addresses, and the account the SDK signed in.
/// </summary>
public class SdkDataBase
{
    /// <summary>
    /// ChannelType alone decides Language; SdkType is passed in separately and may differ from it.
    /// </summary>
    public SdkSource ChannelType;
    public SdkSource SdkType;
    public RegionLanguage Language;
    /// <summary>
    /// Version and the addresses start empty and are filled elsewhere; BattleRecordUrl is the
    /// address the cup team battle posts its requests to.
    /// </summary>
    public string Version = string.Empty;

    public string ServerListUrl = string.Empty;
    public string ChannelInfoUrl = string.Empty;
    public string BattleRecordUrl = string.Empty;
    public string CupTeamUrl = string.Empty;
    public string AssetBundlesUrl = string.Empty;
    public string InstallationDownloadUrl = string.Empty;
    public string CharInfo = string.Empty;

    /// <summary>
    /// The sign-in state stays false, empty or zero until the SDK reports back.
    /// </summary>
    public bool IsSdkInited = false;
    public bool IsSdkLogined = false;
    public string SdkUId = string.Empty;
    public string SdkUname = string.Empty;
    public string SdkSessionId = string.Empty;
    public string SdkIpv4 = string.Empty;
    /// <summary>
    /// Held as a string, not a bool.
    /// </summary>
    public string SdkIsNewUser = string.Empty;
    public int StatusCode = 0;
    public int ZoneId = 0;

    public SdkDataBase(SdkSource channelType, SdkSource sdkType)
    {
        ChannelType = channelType;
        SdkType = sdkType;
        // Language is fixed here, so changing ChannelType later does not change it.
        Language = GetLanguage(channelType);
    }

    /// <summary>
    /// Several channels share a language. SelteNor_LINE_GooglePlay maps to Japanese, like
    /// Android_JP, while CR_Japanese_GooglePlay gets its own CR_Japanese value. Any channel without
    /// a case falls to SimpleChinese, so a new channel needs a case here to get any other language.
    /// </summary>
    private static RegionLanguage GetLanguage(SdkSource channelType)
    {
        switch (channelType)
        {
            case SdkSource.Android_JP:
                return RegionLanguage.Japanese;
            case SdkSource.CR_Japanese_GooglePlay:
                return RegionLanguage.CR_Japanese;
            case SdkSource.SelteNor_English:
            case SdkSource.SelteNor_English_GooglePlay:
            case SdkSource.SelteNor_English_ThirdParty:
                return RegionLanguage.English;
            case SdkSource.SelteNor_HMT:
            case SdkSource.SelteNor_HMT_Gash:
            case SdkSource.SelteNor_HMT_ThirdParty:
                return RegionLanguage.TraditionalChinese;
            case SdkSource.SelteNor_Kakao_GooglePlay:
            case SdkSource.SelteNor_Kakao_Kakao:
                return RegionLanguage.Korean;
            case SdkSource.SelteNor_LINE_GooglePlay:
                return RegionLanguage.Japanese;
            case SdkSource.SelteNor_Thailand_GooglePlay:
            case SdkSource.SelteNor_Thailand_ThirdParty:
                return RegionLanguage.Thailand;
            case SdkSource.SelteNor_Vietnam_GooglePlay:
                return RegionLanguage.Vietnam;
            default:
                return RegionLanguage.SimpleChinese;
        }
    }
}
