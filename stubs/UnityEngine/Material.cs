// Part of the Unity engine stand-in: materials and shaders hold their values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        Dictionary<string, object> m_props = new Dictionary<string, object>();

        public Shader shader;
        public Texture mainTexture;
        public int renderQueue;

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            mainTexture = source.mainTexture;
            m_props = new Dictionary<string, object>(source.m_props);
            name = source.name;
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public void SetColor(string prop, Color c) { m_props[prop] = c; }
        public Color GetColor(string prop) { object v; return m_props.TryGetValue(prop, out v) && v is Color ? (Color)v : Color.white; }
        public void SetFloat(string prop, float f) { m_props[prop] = f; }
        public float GetFloat(string prop) { object v; return m_props.TryGetValue(prop, out v) && v is float ? (float)v : 0f; }
        public void SetTexture(string prop, Texture t) { m_props[prop] = t; if (prop == "_MainTex") mainTexture = t; }
        public Texture GetTexture(string prop) { object v; return prop == "_MainTex" ? mainTexture : m_props.TryGetValue(prop, out v) ? v as Texture : null; }
        /// <summary>
        /// True only for properties set on this material, whereas Unity asks the shader, so a
        /// shader property that was never set gives false here.
        /// </summary>
        public bool HasProperty(string prop) { return m_props.ContainsKey(prop); }
    }

    public class Shader : Object
    {
        static Dictionary<string, Shader> ms_shaders = new Dictionary<string, Shader>();

        public bool isSupported { get { return true; } }

        // Any shader name is found: the stand-in draws nothing.
        public static Shader Find(string name)
        {
            Shader s;
            if (!ms_shaders.TryGetValue(name, out s) || s == null)
            {
                s = new Shader();
                s.name = name;
                ms_shaders[name] = s;
            }
            return s;
        }
    }
}
