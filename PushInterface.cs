using UnityEngine;

/// <summary>
/// The push service: the player's push user id, given by the platform's push service once it has
/// registered the device, and the address the login reports it to (the "push" setting).
/// </summary>
public class PushInterface : Singleton<PushInterface>
{
    public class PushInfo
    {
        public string PushUserId = string.Empty;
        public string PostDataUrl = string.Empty;
    }

    public PushInfo PushData = new PushInfo();

    public PushInterface()
    {
        string strUrl;
        if (EngineHost.Settings.TryGetValue("push", out strUrl))
        {
            PushData.PostDataUrl = strUrl;
        }
    }
}
