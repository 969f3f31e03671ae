// Part of the Unity engine stand-in: resources read from the data folder. A TextAsset comes from
// <dataPath>/<path>.bytes or .txt, a prefab from EngineHost.RegisterPrefab; anything else is null.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            GameObject prefab;
            if (EngineHost.ms_prefabs.TryGetValue(path, out prefab) && !Object.IsNull(prefab))
            {
                if (systemTypeInstance.IsAssignableFrom(typeof(GameObject))) return prefab;
                if (typeof(Component).IsAssignableFrom(systemTypeInstance)) return prefab.GetComponent(systemTypeInstance);
            }
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                string basePath = Path.Combine(Application.dataPath ?? "", path);
                foreach (string ext in new string[] { ".bytes", ".txt", ".xml", ".json", ".csv" })
                {
                    string file = basePath + ext;
                    if (!File.Exists(file)) continue;
                    TextAsset t = new TextAsset(File.ReadAllBytes(file));
                    t.name = Path.GetFileName(path);
                    return t;
                }
            }
            return null;
        }
        /// <summary>
        /// Always an empty array in this stub, whereas Unity returns every asset found under the
        /// path.
        /// </summary>
        public static Object[] LoadAll(string path) { return new Object[0]; }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class TextAsset : Object
    {
        byte[] m_bytes;
        public TextAsset() { m_bytes = new byte[0]; }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }
        public byte[] bytes { get { return m_bytes; } }
        public string text
        {
            get
            {
                int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
            }
        }
        public override string ToString() { return text; }
    }
}
