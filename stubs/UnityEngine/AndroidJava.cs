// Part of the Unity engine stand-in: the Java bridge of the platform. No Java runs here: calls are
// recorded and answer defaults, as a platform where nobody is signed in and nothing is set, except
// the account code the game sets (SdkSetUuid), which the platform keeps in the device's prefs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal static List<string> ms_calls = new List<string>();
        readonly string m_className;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_className = className;
            ms_calls.Add("new " + className);
        }

        // the calls again with their arguments, "class.method(arg, ...)" (EngineHost.JavaCalls)
        internal static List<string> ms_callsWithArgs = new List<string>();

        const string UUID_KEY = "SdkUuid";

        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
            if (methodName == "SdkSetUuid") PlayerPrefs.SetString(UUID_KEY, args[0].ToString());
        }
        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            if (methodName == "SdkIsUuidGenerated") return (T)(object)PlayerPrefs.HasKey(UUID_KEY);
            if (methodName == "SdkGetUuid") return (T)(object)PlayerPrefs.GetString(UUID_KEY);
            return default(T);
        }
        void Record(string methodName, object[] args)
        {
            ms_calls.Add(m_className + "." + methodName);
            ms_callsWithArgs.Add(m_className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
        public void CallStatic(string methodName, params object[] args) { ms_calls.Add(m_className + "." + methodName); }
        public T CallStatic<T>(string methodName, params object[] args) { ms_calls.Add(m_className + "." + methodName); return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void Set<T>(string fieldName, T value) { }
        public void SetStatic<T>(string fieldName, T value) { }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
