using LitJson;
using UnityEngine;

/// <summary>
/// Results the SDK sends back to the game. A sign-in result is JSON: "code" 0 for success, and
/// "data", itself JSON, with the account's "uid" and session "sid".
/// </summary>
public class SdkCallback
{
    public void OnSdkLoginResult(string strJson)
    {
        SdkDataBase kData = Singleton<SdkInterface>.Instance().Data;
        Singleton<SdkInterface>.Instance().InSdkView = false;

        JsonData kResult = JsonMapper.ToObject(strJson);
        if ((int)kResult["code"] != 0)
        {
            Debug.Log("sdk login failed: " + strJson);
            kData.IsSdkLogined = false;
            return;
        }

        JsonData kLogin = JsonMapper.ToObject((string)kResult["data"]);
        kData.SdkUId = (string)kLogin["uid"];
        kData.SdkSessionId = (string)kLogin["sid"];
        kData.IsSdkLogined = true;
    }
}
