/*
 * Binds the game to an Android SDK for one storefront channel. InitSdk starts Adjust tracking, a
 * device-code login against the account server and the local push download. After that, EnterGame
 * schedules pushes and OrderGoods gates purchases behind an age-consent flag kept in ConfigSystem.
 * CallSdkMethod handles account transfer (setting and entering a password) and maps tracking
 * requests onto Adjust events. Each account call posts JSON through _HttpPost to _authUrl and
 * waits on a result string that stays null until the post ends; a result_code of "100" counts as
 * success.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text.RegularExpressions;
using LitJson;
using com.adjust.sdk;

public class SdkInterface : AndroidSdkInterfaceBase<SdkInterface>
{

    // The account server's address is the Player's "auth" setting.
    private string _authUrl = EngineHost.Settings.ContainsKey("auth") ? EngineHost.Settings["auth"] : string.Empty;

    public SdkInterface()
    {
        // The same source value is passed for both constructor arguments.
        Data = new JapanNewSdkData(SdkSource.CR_Japanese_GooglePlay, SdkSource.CR_Japanese_GooglePlay);
    }

    /// <summary>
    /// Login and the push fetch are only started here and run as coroutines, so IsSdkInited is
    /// already true before either finishes.
    /// </summary>
    public override bool InitSdk()
    {
        // Production environment with debug logging; buffering off so each event is sent as it is
        // tracked; attribution changes go to responseDelegate.
        AdjustConfig config = new AdjustConfig("YOUR_ADJUST_APP_TOKEN", AdjustEnvironment.Production);
        config.setLogLevel(AdjustLogLevel.Debug);
        config.setEventBufferingEnabled(false);
        config.setAttributionChangedDelegate(responseDelegate, "Adjust");
        Adjust.start(config);

        Game.Instance().StartCoroutine(_InheritAuth());
        Data.IsSdkInited = true;
        Game.Instance().StartCoroutine(Singleton<LocalPush>.Instance().RequestPushData());
        return base.InitSdk();
    }

    /// <summary>
    /// Pushes are scheduled only if the push list had already arrived; RequestPushData never
    /// schedules on its own, so a late download schedules nothing until the next EnterGame.
    /// </summary>
    public override void EnterGame(int serverId, string playerId, string playerName)
    {
        if (Singleton<LocalPush>.Instance().readyToPush)
        {
            Singleton<LocalPush>.Instance().StartLocalPush();
        }
        base.EnterGame(serverId, playerId, playerName);
    }

    public override bool HasLogout()
    {
        return false;
    }

    public override bool HasDoSomething1()
    {
        return true;
    }

    public override bool HasDoSomething2()
    {
        return true;
    }

    public override bool HasDoSomething4()
    {
        return true;
    }

    public virtual bool HasDoSomething5()
    {
        return true;
    }

    /// <summary>
    /// Opens a support page in the external browser, passing player id, name, device model, OS and
    /// the name of the currently selected game server as query values. EscapeUriString
    /// percent-encodes characters such as spaces, so a model "A 1" is sent as "A%201".
    /// </summary>
    public virtual void DoSomething5()
    {
        var playerId = PlayerData.Instance().GetPlayerID().ToString();
        var playerName = PlayerData.Instance().GetPlayerName();
        var device = SystemInfo.deviceModel;
        var os = SystemInfo.operatingSystem;
        var server = SYSServerSystem.Instance().GetServerNameByID(SYSServerSystem.Instance().GetSelectConnectInfo().m_iGameServerID);
        var baseUrl = "http://support.example/";
        var url = string.Format("{0}?contact_uid={1}&contact_username={2}&contact_device={3}&contact_os={4}&contact_server={5}", baseUrl, playerId, playerName, device, os, server);
        url = System.Uri.EscapeUriString(url);
        Application.OpenURL(url);
    }

    public override bool ShouldUseDefaultUpgradingDialog()
    {
        return true;
    }

    /// <summary>
    /// Confirming on this prompt records consent; cancelling opens a second prompt about guardian
    /// consent. Both buttons get their labels set here.
    /// </summary>
    void ShowAgeConfirm()
    {
        var go = Singleton<UIManager>.Instance().ShowConfirmAskUI("年齡確認\n未成年者のお客様は金塊の購入に保護者の同意が必要です。あなたは20歳以上ですか？");
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnConfirmAge;
        go.GetComponentInChildren<UIMessageBoxConfirm>().m_confirmBtn.GetComponentInChildren<UILabel>().text = "はい";
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnGuardianConfirm;
        go.GetComponentInChildren<UIMessageBoxConfirm>().m_cancelBtn.GetComponentInChildren<UILabel>().text = "いいえ";
    }

    /// <summary>
    /// Reached from confirm on either prompt; once stored, OrderGoods stops asking.
    /// </summary>
    void OnConfirmAge()
    {
        Singleton<ConfigSystem>.Instance().SetBool(ConfigSystem.ConfigType.ConfirmPurchaseLimit, true);
    }

    /// <summary>
    /// The flag stays false, so the next purchase shows the age prompt again.
    /// </summary>
    void OnGuardianNotConfirm()
    {
        SYSInfoSystem.Instance().AddUIMessageNotice("金塊の購入については保護者の方の同意が必要です。");
    }

    /// <summary>
    /// Confirm leads to OnConfirmAge and cancel to OnGuardianNotConfirm.
    /// </summary>
    void OnGuardianConfirm()
    {
        var go = Singleton<UIManager>.Instance().ShowConfirmAskUI("金塊の購入について保護者の方の同意を得ていますか？");
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnGuardianNotConfirm;
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnConfirmAge;
        go.GetComponentInChildren<UIMessageBoxConfirm>().m_confirmBtn.GetComponentInChildren<UILabel>().text = "はい";
        go.GetComponentInChildren<UIMessageBoxConfirm>().m_cancelBtn.GetComponentInChildren<UILabel>().text = "いいえ";
    }

    public override bool HasObb()
    {
        return false;
    }

    /// <summary>
    /// Pauses Adjust when visible is false and resumes it when true; does nothing while
    /// Adjust.instance is null.
    /// </summary>
    public virtual void ShowOrHideFloatingIcon(bool visible)
    {
        if (Adjust.instance == null)
            return;

        if (!visible)
            Adjust.instance.onPause();
        else
            Adjust.instance.onResume();
    }

    /// <summary>
    /// Until consent is stored, the order is refused with false and the prompt shown; after the
    /// player confirms, the order is not retried, so it must be placed again.
    /// </summary>
    public override bool OrderGoods(string orderNumber, double priceInPlatformCurrency,
                                    string goodsId, int goodsIndex, string goodsName, string playerId)
    {
        if (!Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.ConfirmPurchaseLimit, false))
        {
            ShowAgeConfirm();
            return false;
        }

        return base.OrderGoods(orderNumber, priceInPlatformCurrency, goodsId, goodsIndex, goodsName, playerId);
    }

    /// <summary>
    /// For SdkInheritSet the arguments are password, repeated password and code. The password must
    /// match its repeat, be 8 to 30 characters and only ASCII letters or digits: "abc12345" passes,
    /// "abc-1234" fails. It is hashed with Md5Sum.Calc before being sent with the current SdkUId.
    /// </summary>
    public override void CallSdkMethod(SdkExtensionMethod methodName, params object[] args)
    {
        if (methodName == SdkExtensionMethod.SdkInheritSet)
        {
            if (args.Length != 3)
            {
                return;
            }
            
            var pwd = args[0].ToString();
            var cpwd = args[1].ToString();
            var code = args[2].ToString();
            
            if (pwd != cpwd)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.PasswordNotSame);
                return;
            }
            
            if (pwd.Length < 8 || pwd.Length > 30 ||
                !Regex.IsMatch(pwd, "^[A-Za-z0-9]+$"))
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.PasswordInvalidLenth);
                return;
            }
            
            var newpwd = Md5Sum.Calc(pwd);
            Game.Instance().StartCoroutine(_SetPwd(Data.SdkUId, code, newpwd));
        }
        else if (methodName == SdkExtensionMethod.SdkInheritInput)
        {
            // Exactly three arguments are required here although only the first two, code and
            // password, are read.
            if (args.Length != 3)
            {
                return;
            }
            
            var code = args[0].ToString();
            var pwd = Md5Sum.Calc(args[1].ToString());

            Game.Instance().StartCoroutine(_Inherit(code, pwd));
        }
        else
        {
            // Each tracking value maps to one Adjust event token; values not listed are ignored.
            switch (methodName)
            {
                case SdkExtensionMethod.TrackUserStart:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_USER_START");
                    break;
                case SdkExtensionMethod.TrackUserClearFirstChapter:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_USER_CLEAR_FIRST_CHAPTER");
                    break;
                case SdkExtensionMethod.TrackUserGacha:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_USER_GACHA");
                    break;
                case SdkExtensionMethod.TrackUserPurchase:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_USER_PURCHASE");
                    break;
                case SdkExtensionMethod.TrackGachaFree:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_GACHA_FREE");
                    break;
                case SdkExtensionMethod.TrackGachaLucky:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_GACHA_LUCKY");
                    break;
                case SdkExtensionMethod.TrackGachaGold:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_GACHA_GOLD");
                    break;
                case SdkExtensionMethod.TrackGachaCountry1:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_GACHA_COUNTRY1");
                    break;
                case SdkExtensionMethod.TrackGachaCountry2:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_GACHA_COUNTRY2");
                    break;
                case SdkExtensionMethod.TrackGachaCountry3:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_GACHA_COUNTRY3");
                    break;
                case SdkExtensionMethod.TrackGachaCountry4:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_GACHA_COUNTRY4");
                    break;
                case SdkExtensionMethod.TrackPurchaseGoods1:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_PURCHASE_GOODS1");
                    break;
                case SdkExtensionMethod.TrackPurchaseGoods2:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_PURCHASE_GOODS2");
                    break;
                case SdkExtensionMethod.TrackPurchaseGoods3:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_PURCHASE_GOODS3");
                    break;
                case SdkExtensionMethod.TrackPurchaseGoods4:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_PURCHASE_GOODS4");
                    break;
                case SdkExtensionMethod.TrackPurchaseGoods5:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_PURCHASE_GOODS5");
                    break;
                case SdkExtensionMethod.TrackPurchaseGoods6:
                    AdjustTrackEvent("ADJUST_EVENT_TOKEN_PURCHASE_GOODS6");
                    break;
            }
        }
    }

    /// <summary>
    /// Uses the device code kept on the Java side, or asks the server to generate one and stores
    /// it. It then logs in with that code and reports through SdkCallback.OnSdkLoginResult. An
    /// empty generate reply ends the coroutine with no login callback at all.
    /// </summary>
    private IEnumerator _InheritAuth()
    {
        string code = string.Empty;
        if (IsUuidGenerated())
        {
            code = GetUuid();
        }
        else
        {
            var jsonData = new JsonData();
            jsonData["act"] = "gen";
            // The device id is followed by the channel type's integer value, so id "abc" with
            // channel 3 gives "abc3".
            jsonData["did"] = SystemInfo.deviceUniqueIdentifier + (int)Singleton<SdkInterface>.Instance().Data.ChannelType;
            var postData = System.Text.Encoding.UTF8.GetBytes(jsonData.ToJson());
            
            string genResult = null;
            // genResult stays null until the post coroutine invokes the callback; an empty string
            // means the post failed.
            Game.Instance().StartCoroutine(_HttpPost(postData, r => genResult = r));
            while (genResult == null)
            {
                yield return null;
            }
            
            if (genResult == string.Empty)
            {
                yield break;
            }
            code = (string)JsonMapper.ToObject(genResult)["uuid"];
            SetUuid(code);
        }

        var jsonDataLogin = new JsonData();
        jsonDataLogin["act"] = "login";
        jsonDataLogin["code"] = code;
        var postDataLogin = System.Text.Encoding.UTF8.GetBytes(jsonDataLogin.ToJson());
        
        string result = null;
        Game.Instance().StartCoroutine(_HttpPost(postDataLogin, r => result = r));
        while (result == null)
        {
            yield return null;
        }

        var jsonObj = JsonMapper.ToObject(result);
        string rsCode = result != string.Empty ? (string)jsonObj["result_code"] : string.Empty;
        var data = new JsonData();
        data["msg"] = string.Empty;
        data["uid"] = result != string.Empty ? (string)jsonObj["uid"] : string.Empty;
        data["sid"] = result != string.Empty ? (string)jsonObj["sid"] : string.Empty;
        var json = new JsonData();
        // data is serialized first, so "data" carries a JSON string nested inside the outer JSON
        // rather than an object.
        json["data"] = data.ToJson();

        // Only result_code "100" maps to 0; any other code, or an empty reply, maps to -1.
        json["code"] = rsCode == "100" ? 0 : -1;

        // Set whether or not the login succeeded.
        Data.SdkUname = code + "@";

        var d = new SdkCallback();
        d.OnSdkLoginResult(json.ToJson());
    }

    /// <summary>
    /// Sends the hashed password with uid and code, then shows a success or failure notice; nothing
    /// else changes locally.
    /// </summary>
    private IEnumerator _SetPwd(string uid, string code, string pwd)
    {
        var jsonObj = new JsonData();
        jsonObj["act"] = "setpwd";
        jsonObj["uid"] = uid;
        jsonObj["code"] = code;
        jsonObj["pwd"] = pwd;
        var postData = System.Text.Encoding.UTF8.GetBytes(jsonObj.ToJson());
        
        string result = null;
        Game.Instance().StartCoroutine(_HttpPost(postData, r => result = r));
        while (result == null)
        {
            yield return null;
        }

        var jsonResult = JsonMapper.ToObject(result);
        string rsCode = result != string.Empty ? (string)jsonResult["result_code"] : string.Empty;
        if (rsCode == "100") 
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.InheritSetSuccess);
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.InheritSetFailed);
        }
    }

    /// <summary>
    /// Sends the code and hashed password of the account being taken over, plus this device's own
    /// code. On success, SdkUId and SdkSessionId are replaced with the returned ones; the stored
    /// device code itself is not changed.
    /// </summary>
    private IEnumerator _Inherit(string code, string pwd)
    {
        var jsonObj = new JsonData();
        jsonObj["act"] = "inherit";
        jsonObj["code"] = code;
        jsonObj["pwd"] = pwd;
        jsonObj["localcode"] = GetUuid();
        var postData = System.Text.Encoding.UTF8.GetBytes(jsonObj.ToJson());
        
        string result = null;
        Game.Instance().StartCoroutine(_HttpPost(postData, r => result = r));
        while (result == null)
        {
            yield return null;
        }

        var jsonResult = JsonMapper.ToObject(result);
        string rsCode = result != string.Empty ? (string)jsonResult["result_code"] : string.Empty;
        if (rsCode == "100") {
            Data.SdkUId = (string)jsonResult["uid"];
            Data.SdkSessionId = (string)jsonResult["sid"];
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.InheritSuccess);
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.InheritFailed);
        }
    }

    /// <summary>
    /// Waits for the whole download before calling onResult. The downloader is disposed only after
    /// onResult returns, because the call sits inside the using block.
    /// </summary>
    private IEnumerator _HttpPost(byte[] postData, Action<string> onResult)
    {
        using (var hd = new HttpDownloader())
        {
            yield return Game.Instance().StartCoroutine(hd.Download(_authUrl, postData));
            // empty when the post failed or was answered with nothing
            onResult(hd.GetDataAsText());
        }
    }

    /// <summary>
    /// The device code lives on the Java side; these three wrappers are this class's only way to
    /// read or write it.
    /// </summary>
    private bool IsUuidGenerated()
    {
        return _CallSdkApiReturnBool("SdkIsUuidGenerated");
    }

    private string GetUuid()
    {
        return _CallSdkApiReturnString("SdkGetUuid");
    }

    private void SetUuid(string code)
    {
        _CallSdkApi("SdkSetUuid", code);
    }

    /// <summary>
    /// Logs each attribution field that is not null; registered with Adjust in InitSdk.
    /// </summary>
    private void responseDelegate(AdjustAttribution responseData) 
    {
        Debug.Log("Attribution changed!");
        if (responseData.trackerName != null)
        {
            Debug.Log("trackerName " + responseData.trackerName);
        }
        if (responseData.trackerToken != null)
        {
            Debug.Log("trackerToken " + responseData.trackerToken);
        }
        if (responseData.network != null)
        {
            Debug.Log("network " + responseData.network);
        }
        if (responseData.campaign != null)
        {
            Debug.Log("campaign " + responseData.campaign);
        }
        if (responseData.adgroup != null)
        {
            Debug.Log("adgroup " + responseData.adgroup);
        }
        if (responseData.creative != null)
        {
            Debug.Log("creative " + responseData.creative);
        }
        if (responseData.clickLabel != null)
        {
            Debug.Log("clickLabel" + responseData.clickLabel);
        }
    }

    /// <summary>
    /// Each call tracks a new event with only the token set, then logs the token.
    /// </summary>
    private void AdjustTrackEvent(string eventToken)
    {
        AdjustEvent adjustEvent = new AdjustEvent(eventToken);
        Adjust.trackEvent(adjustEvent);
        Debug.Log("AdjustTrackEvent:" + eventToken);
    }
}
