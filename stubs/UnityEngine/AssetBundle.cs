// Part of the Unity engine stand-in: an asset bundle. No editor builds bundles here, so a bundle is
// its bytes as they were read, and its main asset is those bytes as a TextAsset.
namespace UnityEngine
{
    public class AssetBundle : Object
    {
        TextAsset m_main;

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            if (binary == null) return null;
            AssetBundle b = new AssetBundle();
            b.m_main = new TextAsset(binary);
            return b;
        }

        public Object mainAsset { get { return m_main; } }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && m_main != null) m_main.m_destroyed = true;
            m_destroyed = true;
        }
    }
}
