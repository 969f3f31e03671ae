using UnityEngine;

/// <summary>
/// Trace output of the client systems, written to the log.
/// </summary>
public class DebugOutput
{
    public void Log(string strMsg)
    {
        Debug.Log(strMsg);
    }
}
