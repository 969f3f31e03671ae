/*
 * A generic singleton base for platform SDK adapters. Nearly every member is a virtual default:
 * capability checks (the Has* methods) and actions that are no-ops or return false, -1 or
 * string.Empty, so a derived channel overrides only what it supports. Callers are expected to
 * check a HasX before calling X. Shared state lives in Data, which only subclasses can assign and
 * which Version, InitSdk and IsLogined read. PostLogout and InstallNewGame are the only defaults
 * with real behaviour: one returns the game to the start scene, the other opens a download URL and
 * quits.
 */
using System.Collections;

using UnityEngine;

/// <summary>
/// The class and new() constraints require T to be a reference type with a parameterless
/// constructor, which is what Singleton&lt;T&gt; is given.
/// </summary>
public class SdkInterfaceBase<T> : Singleton<T>
	where T : class, new()
{
	public string Version
	{
		get
		{
			// Data is read without a null check, so this throws NullReferenceException until a
			// subclass has assigned Data.
			return this.Data.Version;
		}
	}

	public SdkDataBase Data { get; protected set; }

	public bool InSdkView { get; set; }

	protected virtual int GetChannelType()
	{
		return -1;
	}

	protected virtual int GetSdkType()
	{
		return -1;
	}

	public virtual bool InitSdk()
	{
		// The base performs no SDK work; it clears InSdkView, sets Data.IsSdkInited and reports
		// success, so an override that calls base inherits both flag updates.
		this.InSdkView = false;
		this.Data.IsSdkInited = true;
		return true;
	}

	public virtual bool HasLogin()
	{
		// Login and logout default to available, while ShowLoginView and Logout default to
		// returning false.
		return true;
	}

	public virtual bool HasLogout()
	{
		return true;
	}

	public virtual bool HasVideoRecorder()
	{
		return false;
	}
	public virtual bool IsLogined()
	{
		// This class never writes Data.IsSdkLogined; it only reads it.
		return this.Data.IsSdkLogined;
	}

	public virtual bool ShowLoginView()
	{
		return false;
	}

	public virtual bool HasPlayerCenterView()
	{
		return true;
	}

	public virtual bool HasLogoutInPlayerCenterView()
	{
		return false;
	}

	public virtual bool ShowPlayerCenterView()
	{
		return false;
	}

	public virtual void EnterGame(int serverId, string playerId, string playerName)
	{
	}

	public virtual bool OrderGoods(string orderNumber, double priceInPlatformCurrency, string goodsId, int goodsIndex, string goodsName, string playerId)
	{
		return false;
	}

	public virtual void PostOrder(string orderNumber)
	{
	}

	public virtual void RequestRemainingBalance()
	{
	}

	public virtual bool HasForum()
	{
		return false;
	}

	public virtual void ShowForum()
	{
	}

	public virtual void ShowOrHideFloatingIcon(bool visible)
	{
	}

	public virtual void PostResumeGame()
	{
	}

	public virtual bool Logout()
	{
		return false;
	}

	public virtual void PostLogout()
	{
		// On the start scene this does nothing. Elsewhere it removes the loading UI, stops the
		// scene music and disconnects before loading the start scene, so that scene loads with the
		// connection already closed.
		if (Game.Instance().GetCurScene() != ELevel.LVL_Start)
		{
			MessageHelper.Broadcast(MessageName.MN_DestroyLoading);

			AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_SCENE_BGM);
			Game.Instance().Disconnect();
			Game.Instance().LoadScene(ELevel.LVL_Start);
		}
	}

	public virtual bool SdkHasExit()
	{
		return false;
	}

	public virtual void PreExit()
	{
	}

	public virtual void InstallNewGame()
	{
		// When the channel opts out of the default upgrade dialog, an error is logged but
		// execution continues to the download and quit below.
		if (!ShouldUseDefaultUpgradingDialog())
		{
			Debug.LogError("The Channel should not call InstallNewGame function, but it called");
		}

		// The URL is read from the SdkInterface singleton's Data, not from this instance's Data.
		if (!string.IsNullOrEmpty(SdkInterface.Instance().Data.InstallationDownloadUrl))
		{
			Application.OpenURL(SdkInterface.Instance().Data.InstallationDownloadUrl);
			Debug.Log(SdkInterface.Instance().Data.InstallationDownloadUrl);
		}
		else
		{
			Debug.LogError("use our own mechnism of upgrading, however, the downloadUrl is null or empty");
		}
		// Quit runs whether or not a URL was opened; Unity ignores Application.Quit in the editor.
		Application.Quit();
	}

	public virtual bool ShouldUseDefaultUpgradingDialog()
	{
		return true;
	}

	public virtual bool HasDoSomething1()
	{
		// DoSomething1 to DoSomething6 follow the same pairing: each Has method returns false and
		// each action does nothing.
		return false;
	}

	public virtual void DoSomething1()
	{
	}

	public virtual bool HasDoSomething2()
	{
		return false;
	}

	public virtual void DoSomething2()
	{
	}

	public virtual bool HasDoSomething3()
	{
		return false;
	}

	public virtual void DoSomething3()
	{
	}

	public virtual bool HasDoSomething4()
	{
		return false;
	}

	public virtual void DoSomething4()
	{
	}

	public virtual bool HasDoSomething5()
	{
		return false;
	}

	public virtual void DoSomething5()
	{
	}

	public virtual bool HasDoSomething6()
	{
		return false;
	}

	public virtual void DoSomething6()
	{
	}

	public virtual void ShowAipaiToolbar()
	{
		// The toolbar is enabled before it is shown, and HideAipaiToolbar disables it before
		// hiding it.
		RecNow.EnableToolbar();
		RecNow.ShowToolbar();
	}

	public virtual void HideAipaiToolbar()
	{
		RecNow.DisableToolbar();
		RecNow.HideToolbar();
	}

	#region klkakao functions
	public virtual bool HasKlKakaoCheckUserState()
	{
		// Each KlKakao capability check takes the same arguments as its action, so a subclass can
		// decide support per call; all of them default to unsupported.
		return false;
	}

	public virtual void KlKakaoCheckUserState()
	{
	}

	public virtual bool HasKlKakaoUnRegister()
	{
		return false;
	}

	public virtual void KlKakaoUnRegister()
	{
	}

	public virtual bool HasKlKakaoRecoveryUserInfo()
	{
		return false;
	}

	public virtual void KlKakaoRecoveryUserInfo()
	{
	}

	public virtual bool HasKlKakaoGetFriends()
	{
		return false;
	}

	public virtual void KlKakaoGetFriends()
	{
	}
	public virtual bool HasKlKakaoDoGiftRequestAction(string friendId, int actionTypeCode)
	{
		return false;
	}

	public virtual void KlKakaoDoGiftRequestAction(string friendId, int actionTypeCode)
	{
	}

	public virtual bool HasKlKakaoDoGiftResponseAction(string itemId, string playerId)
	{
		return false;
	}

	public virtual void KlKakaoDoGiftResponseAction(string itemId, string playerId)
	{
	}

	public virtual bool HasKlKakaoGetGiftActions()
	{
		return false;
	}

	public virtual void KlKakaoGetGiftActions()
	{
	}

	public virtual bool HasKlKakaoInviteFriend(string friendId)
	{
		return false;
	}

	public virtual void KlKakaoInviteFriend(string friendId)
	{
	}

	public virtual bool HasKlKakaoGetUserInfo()
	{
		return false;
	}

	public virtual void KlKakaoGetUserInfo()
	{
	}

	public virtual bool HasKlKakaoUpdateUserInfo(bool canBeSend, bool canBeAsk)
	{
		return false;
	}

	public virtual void KlKakaoUpdateUserInfo(bool canBeSend, bool canBeAsk)
	{
	}

	public virtual bool HasKlKakaoTryGame()
	{
		return false;
	}

	public virtual void KlKakaoTryGame()
	{
	}

	public virtual bool HasKlKakaoSendMessage(string friendId, string message, string tempId, byte[] picture, string boostKey, string boostValue)
	{
		return false;
	}

	public virtual void KlKakaoSendMessage(string friendId, string message, string tempId, byte[] picture, string boostKey, string boostValue)
	{
	}
	#endregion klkakao functions
	
	public virtual bool HasObb()
	{
		return false;
	}

	public virtual void CallSdkMethod(SdkExtensionMethod methodName, params object[] args)
	{
	}

	public virtual bool CallSdkMethodReturnBool(SdkExtensionMethod methodName, params object[] args)
	{
		return false;
	}

	public virtual int CallSdkMethodReturnInt(SdkExtensionMethod methodName, params object[] args)
	{
		return -1;
	}

	public virtual string CallSdkMethodReturnString(SdkExtensionMethod methodName, params object[] args)
	{
		return string.Empty;
	}

	public virtual IEnumerator ApplyAward()
	{
		// In a Unity coroutine this waits one frame and then ends without granting anything.
		yield return null;
	}
}
