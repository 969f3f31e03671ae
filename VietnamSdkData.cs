/// <summary>
/// Channel data that, after base construction, sets the server-list, battle-record and cup-team
/// URLs and Version.
/// </summary>
public class VietnamSdkData : SdkDataBase
{
	public VietnamSdkData(SdkSource channelType, SdkSource sdkType)
		: base(channelType, sdkType)
	{
		ServerListUrl = "http://vn.game-server.example/info.php";
		BattleRecordUrl = "http://vnp.game-server.example/battlerecord.php";
		CupTeamUrl = "http://vnp.game-server.example/cupteam.php";
		Version = "3.1.1";
	}
}
