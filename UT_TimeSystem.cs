using System;
using System.Globalization;

/// <summary>
/// Server time in seconds since 1970 (UTC), the unit every time field of the protocol uses, and the
/// conversions the screens need. No message of the protocol carries the server's clock, so the
/// device clock stands for it.
/// </summary>
public class UT_TimeSystem : Singleton<UT_TimeSystem>
{
    private static readonly DateTime ms_kEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public ulong GetServerTime()
    {
        return (ulong)(DateTime.UtcNow - ms_kEpoch).TotalSeconds;
    }

    /// <summary>
    /// Seconds passed since the given server time; a time in the future gives a negative span.
    /// </summary>
    public int GetServerTimeSpan(ulong uiTime)
    {
        return (int)((long)GetServerTime() - (long)uiTime);
    }

    /// <summary>
    /// Reads a table time such as "2014-10-01 12:00:00" as local time; an unreadable text gives
    /// DateTime.MinValue.
    /// </summary>
    public DateTime GetTimeFromString(string strTime)
    {
        DateTime kTime;
        if (DateTime.TryParse(strTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out kTime))
        {
            return kTime;
        }
        return DateTime.MinValue;
    }

    /// <summary>
    /// A server time (seconds since 1970, UTC) as local date and time.
    /// </summary>
    public static DateTime CTimeToDate(ulong uiTime)
    {
        return ms_kEpoch.AddSeconds(uiTime).ToLocalTime();
    }

    /// <summary>
    /// A span of seconds as hh:mm:ss, e.g. 3725 gives 01:02:05.
    /// </summary>
    public static string GetFormatTime(ulong uiSeconds)
    {
        return string.Format("{0:D2}:{1:D2}:{2:D2}", uiSeconds / 3600, uiSeconds % 3600 / 60, uiSeconds % 60);
    }
}
