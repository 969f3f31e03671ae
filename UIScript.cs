using UnityEngine;
using LuaInterface;

/// <summary>
/// Binds a screen to its script object: a table of the script's functions, called by name with the
/// table first, as a script method.
/// </summary>
public class UIScript : MonoBehaviour
{
    public LuaTable m_kScript;

    /// <summary>
    /// A name the script does not hold is skipped; the script's results come back, or null.
    /// </summary>
    public object[] CallMethod(string strMethod, params object[] kArgs)
    {
        LuaFunction kFunc = m_kScript == null ? null : m_kScript[strMethod] as LuaFunction;
        if (kFunc == null)
        {
            return null;
        }
        object[] kParams = new object[kArgs.Length + 1];
        kParams[0] = m_kScript;
        kArgs.CopyTo(kParams, 1);
        return kFunc.Call(kParams);
    }
}
