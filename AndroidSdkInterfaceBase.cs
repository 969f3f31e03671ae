using UnityEngine;

/// <summary>
/// A channel whose SDK runs on the Android side: sign-in, sign-out, entering the game, purchases
/// and the extension calls go to the SDK's Java class. A sign-in's result comes back through
/// SdkCallback.
/// </summary>
public class AndroidSdkInterfaceBase<T> : SdkInterfaceBase<T>
	where T : class, new()
{
	const string SDK_JAVA_CLASS = "com.lorrerel.sdk.SdkWrapper";

	public override bool InitSdk()
	{
		_CallSdkApi("SdkInit");
		return base.InitSdk();
	}

	public override bool ShowLoginView()
	{
		this.InSdkView = true;
		_CallSdkApi("SdkShowLoginView");
		return true;
	}

	public override bool ShowPlayerCenterView()
	{
		this.InSdkView = true;
		_CallSdkApi("SdkShowPlayerCenterView");
		return true;
	}

	public override bool Logout()
	{
		_CallSdkApi("SdkLogout");
		this.Data.IsSdkLogined = false;
		this.Data.SdkUId = string.Empty;
		this.Data.SdkSessionId = string.Empty;
		PostLogout();
		return true;
	}

	public override void EnterGame(int serverId, string playerId, string playerName)
	{
		_CallSdkApi("SdkEnterGame", serverId, playerId, playerName);
	}

	/// <summary>
	/// True only when the SDK reports the goods as paid.
	/// </summary>
	public override bool OrderGoods(string orderNumber, double priceInPlatformCurrency, string goodsId, int goodsIndex, string goodsName, string playerId)
	{
		return _CallSdkApiReturnBool("SdkOrderGoods", orderNumber, priceInPlatformCurrency, goodsId, goodsIndex, goodsName, playerId);
	}

	public override void CallSdkMethod(SdkExtensionMethod methodName, params object[] args)
	{
		_CallSdkApi(methodName.ToString(), args);
	}

	public override bool CallSdkMethodReturnBool(SdkExtensionMethod methodName, params object[] args)
	{
		return _CallSdkApiReturnBool(methodName.ToString(), args);
	}

	protected void _CallSdkApi(string apiName, params object[] args)
	{
		using (var jo = new AndroidJavaObject(SDK_JAVA_CLASS))
		{
			jo.Call(apiName, args);
		}
	}

	protected bool _CallSdkApiReturnBool(string apiName, params object[] args)
	{
		using (var jo = new AndroidJavaObject(SDK_JAVA_CLASS))
		{
			return jo.Call<bool>(apiName, args);
		}
	}

	protected string _CallSdkApiReturnString(string apiName, params object[] args)
	{
		using (var jo = new AndroidJavaObject(SDK_JAVA_CLASS))
		{
			string result = jo.Call<string>(apiName, args);
			return result == null ? string.Empty : result;
		}
	}
}
