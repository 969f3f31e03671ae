using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The client's settings and saved account, kept in PlayerPrefs under the name of their type, so
/// they survive a restart.
/// </summary>
public class ConfigSystem : Singleton<ConfigSystem>
{
    public enum ConfigType
    {
        Accout_UID,
        Account_AID,
        Account_PID,
        Account_MacID,
        Account_DeviceID,
        Account_Version,
        CharacterInfo,
        CommandHelper_Flag,
        ConfirmPurchaseLimit,
        Effect_Quality,
        Effect_SoundSwitch,
        Toggle_Aipai,
    }

    private const string TRACK_KEY = "Track_";

    public int GetInt(ConfigType eType)
    {
        return PlayerPrefs.GetInt(eType.ToString(), 0);
    }

    public void SetInt(ConfigType eType, int iValue)
    {
        PlayerPrefs.SetInt(eType.ToString(), iValue);
        PlayerPrefs.Save();
    }

    public bool GetBool(ConfigType eType, bool bDefault)
    {
        return PlayerPrefs.GetInt(eType.ToString(), bDefault ? 1 : 0) != 0;
    }

    public void SetBool(ConfigType eType, bool bValue)
    {
        SetInt(eType, bValue ? 1 : 0);
    }

    public string GetString(ConfigType eType)
    {
        return PlayerPrefs.GetString(eType.ToString(), string.Empty);
    }

    public void SetString(ConfigType eType, string strValue)
    {
        PlayerPrefs.SetString(eType.ToString(), strValue);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The character kind last played on each server, as JSON keyed by the server id.
    /// </summary>
    public string GetCharInfo(ConfigType eType)
    {
        string strJson = GetString(eType);
        if (strJson == string.Empty)
        {
            return "{}";
        }
        return strJson;
    }

    /// <summary>
    /// Records the current character's kind under the selected server.
    /// </summary>
    public void UpdateLocalCharInfo()
    {
        Dictionary<string, string> kCharInfo = LitJson.JsonMapper.ToObject<Dictionary<string, string>>(GetCharInfo(ConfigType.CharacterInfo));
        kCharInfo[SYSServerSystem.Instance().GetSelectConnectInfo().m_iGameServerID.ToString()] = PlayerData.Instance().GetCharAvatarID().ToString();
        SetString(ConfigType.CharacterInfo, LitJson.JsonMapper.ToJson(kCharInfo));
    }

    /// <summary>
    /// Whether a tracked event has not been reported yet.
    /// </summary>
    public bool isFirstTrack(SdkExtensionMethod eMethod)
    {
        return PlayerPrefs.GetInt(TRACK_KEY + eMethod.ToString(), 0) == 0;
    }

    public void SetValuesAfterTrack(SdkExtensionMethod eMethod)
    {
        PlayerPrefs.SetInt(TRACK_KEY + eMethod.ToString(), 1);
        PlayerPrefs.Save();
    }
}
