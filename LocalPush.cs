/*
 * Fetches a list of scheduled notifications from the push server, caches it in PlayerPrefs and
 * hands each entry to an Android Java helper to schedule or cancel. RequestPushData runs as a
 * coroutine and fills PushDataList through FillPushList, which also sets readyToPush.
 * StartLocalPush must come after that, since it only walks whatever the list holds. A broadcast id
 * stored next to the cached list decides whether the list is downloaded again or read back from
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using SimpleJSON;

public class LocalPush : Singleton<LocalPush>
{
	const string UTILS_JAVA_CLASS = "com.lorrerel.utils.UnityWrapper";

	/// <summary>
	/// Set only by FillPushList; EnterGame in SdkInterface checks it before calling StartLocalPush,
	/// because the list is filled asynchronously.
	/// </summary>
	public bool readyToPush = false;
	/// <summary>
	/// FillPushList appends to this list without clearing it, so entries already present are kept.
	/// </summary>
	List<JSONClass> PushDataList = new List<JSONClass>();
	// The push data address is the Player's "push" setting.
	string pushUrl = EngineHost.Settings.ContainsKey("push") ? EngineHost.Settings["push"] : string.Empty;
	/// <summary>
	/// PlayerPrefs keys for the last broadcast id seen and the raw list text cached with it.
	/// </summary>
	readonly string KEY_BROADCAST_ID = "BROADCAST_ID";
	readonly string KEY_LOCALPUSH_DATA = "KEY_LOCALPUSH_DATA";

	/// <summary>
	/// A failed query leaves the remote id at -1 and ends the coroutine. A reply that is not an
	/// integer makes TryParse yield 0 instead. If the ids differ (say server 5, stored 3), the list
	/// is downloaded, parsed and cached, and 5 is stored; if they match, the cached text is parsed.
	/// </summary>
	public IEnumerator RequestPushData()
	{
		//get data from the server
		string fullGetBroadcastIdUrl = pushUrl + "?act=query";
		Debug.Log(fullGetBroadcastIdUrl);
		WWW www = new WWW(fullGetBroadcastIdUrl);
		yield return www;
		int remotebroadcastId = -1;
		int localBroadcastId = PlayerPrefs.GetInt(KEY_BROADCAST_ID, -1);
		if (www.isDone && www.error == null)
		{
			int.TryParse(www.text.Trim(), out remotebroadcastId);
		}
        Debug.Log(string.Format("rbid={0}, lbid={1}", remotebroadcastId, localBroadcastId));
		if (remotebroadcastId == -1)
			yield break;

		if (remotebroadcastId != localBroadcastId)
		{
			if (www != null)
			{
				www.Dispose();
				www = null;
			}
			string fullGetPushDataUrl = pushUrl + "?act=getlist";
			www = new WWW(fullGetPushDataUrl);
			yield return www;
			// The cache and id are written only after a successful download, so a failed fetch
			// leaves the old id and readyToPush unchanged and the next run tries again.
			if (www.isDone && www.error == null)
			{
				FillPushList(www.text);
				PlayerPrefs.SetString(KEY_LOCALPUSH_DATA, www.text);
				PlayerPrefs.SetInt(KEY_BROADCAST_ID, remotebroadcastId);
			}
			www.Dispose();
		}
		else
		{
			string pushData = PlayerPrefs.GetString(KEY_LOCALPUSH_DATA);
			FillPushList(pushData);
		}
	}

	private void FillPushList (string pushData)
	{
		Debug.Log ("!---!" + pushData);
		JSONNode a = JSON.Parse (pushData);
		// Each top-level child of the parsed JSON becomes one push entry.
		foreach (JSONClass item in a.Children)
		{
			PushDataList.Add (item);
		}
		readyToPush = true;
	}

	public void StartLocalPush()
	{
		Debug.Log ("start local push. push list count is " + PushDataList.Count);
		if (PushDataList.Count == 0)
		{
			return;
		}
		// Every entry needs numeric state and notifyid, even skipped ones, since both are parsed
		// before the state check: 0 skips, -1 cancels by notifyid, and any other value schedules.
		for(int i = 0;i < PushDataList.Count;i++)
		{
			int state = int.Parse(PushDataList[i]["state"]);
			Debug.Log ("state " + state);
			int Push_Key = int.Parse((PushDataList[i])["notifyid"]);
			if(state == 0)
			{
				continue;
			}
			else if(state == -1)
			{
				_CallSdkApi("CancelPush",Push_Key);
			}
			else
			{
				int type = int.Parse(PushDataList[i]["type"]);//按星期还是按天执行
				int hour = int.Parse(PushDataList[i]["hour"]);
				int minute = int.Parse(PushDataList[i]["minute"]);
				int dayofWeek = int.Parse(PushDataList[i]["dow"]);
				DateTime CurrRunDay = CaculateRunDay(type,hour,minute,dayofWeek);
				// Title, content and ticker are URL-unescaped before going to Java.
				_CallSdkApi("PushRegularly",
				            WWW.UnEscapeURL(PushDataList[i]["title"]),
				            WWW.UnEscapeURL(PushDataList[i]["content"]),
				            WWW.UnEscapeURL(PushDataList[i]["ticker"]),
				            CurrRunDay.Year,
				            CurrRunDay.Month,
				            CurrRunDay.Day,
				            int.Parse(PushDataList[i]["hour"]),
				            minute,
				            int.Parse(PushDataList[i]["cycle"]),
				            Push_Key);
			}
		}
	}
	
	/// <summary>
	/// Type 1 picks today if the current minute of day is before the target, otherwise tomorrow: at
	/// 14:30 with target 9:00, 870 is not below 540, so tomorrow 9:00. Any other type is treated as
	/// weekly, with dayofWeek on the DayOfWeek scale (Sunday 0). Friday (5) toward Monday (1) gives
	/// -4, plus 7, so 3 days. On the same weekday it jumps 7 days only when the target time is
	/// already past. Seconds are always 0.
	/// </summary>
	DateTime CaculateRunDay(int type, int hour, int minute, int dayofWeek)
	{
		int offsetDays = 0;
		// 按天执行
		if (type == 1)
		{
			offsetDays = DateTime.Now.Hour * 60 + DateTime.Now.Minute < (hour*60 + minute) ? 0 : 1;
		}
		else    //按周执行 type == 2
		{
			int dayofWeekOffset = (int)dayofWeek - (int)DateTime.Now.DayOfWeek;
			offsetDays = (dayofWeekOffset) >= 0 ? dayofWeekOffset : dayofWeekOffset + 7;
			if(dayofWeekOffset == 0)
			{
				if((hour * 60 + minute) < (DateTime.Now.Hour * 60 + DateTime.Now.Minute))
				{
					offsetDays = 7;
				}
			}
		}
		// 将要执行的日子
		var willRunDay = DateTime.Now.AddDays(offsetDays);
		return new DateTime(willRunDay.Year, willRunDay.Month, willRunDay.Day, hour, minute, 0);
	}

	/// <summary>
	/// Each call creates a fresh instance of the Java wrapper class, invokes the named method with
	/// args, and disposes the instance.
	/// </summary>
	private static void _CallSdkApi(string apiName, params object[] args)
	{
		using(var jo = new AndroidJavaObject(UTILS_JAVA_CLASS))
		{
			Debug.Log("call method: " + apiName);
			jo.Call(apiName, args);
		}
	}

}
