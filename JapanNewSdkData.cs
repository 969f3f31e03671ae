using UnityEngine;

/// <summary>
/// The Japanese channel's data. Its addresses are the Player's settings: the resource update
/// ("update") and the battle records ("battlerecord").
/// </summary>
public class JapanNewSdkData : SdkDataBase
{
    public JapanNewSdkData(SdkSource channelType, SdkSource sdkType)
        : base(channelType, sdkType)
    {
        Version = "1.0.0";
        EngineHost.Settings.TryGetValue("update", out AssetBundlesUrl);
        EngineHost.Settings.TryGetValue("battlerecord", out BattleRecordUrl);
        EngineHost.Settings.TryGetValue("serverlist", out ServerListUrl);
    }
}
