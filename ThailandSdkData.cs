/// <summary>
/// Channel data that, after the base constructor stores the channel and SDK types, sets the
/// server-list URL, the channel-info URL and Version.
/// </summary>
public class ThailandSdkData : SdkDataBase
{
	public ThailandSdkData(SdkSource channelType, SdkSource sdkType)
		: base(channelType, sdkType)
	{
		ServerListUrl = "http://th.game-server.example/info.php";
		ChannelInfoUrl = "http://th.game-server.example/channelurlinfo.php";
		Version = "2.5.1";
	}
}
