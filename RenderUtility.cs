using UnityEngine;

/// <summary>
/// Loads textures into the screens' UITextures with the material kind each one draws with.
/// </summary>
public class RenderUtility
{
    public enum MATERIALTYPE
    {
        MT_UNLIT_TEXTRUE = 0,
        MT_UNLIT_TRANSPARENT,
        MT_UNLIT_TRANSPARENT_COLORED
    }

    static readonly string[] SHADER_NAMES = { "Unlit/Texture", "Unlit/Transparent", "Unlit/Transparent Colored" };

    public static Material CreateMaterial(MATERIALTYPE eType)
    {
        return new Material(Shader.Find(SHADER_NAMES[(int)eType]));
    }

    /// <summary>
    /// Loads strPath, or strDefault when strPath is not there, into the texture. False when neither
    /// loads; the texture then keeps what it had.
    /// </summary>
    public static bool LoadUITexture(UITexture kTexture, string strPath, MATERIALTYPE eType = MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, string strDefault = null)
    {
        if (kTexture == null || string.IsNullOrEmpty(strPath))
        {
            return false;
        }
        Texture2D kTex = ResourceMgr.LoadTexture2D(strPath);
        if (kTex == null && strDefault != null)
        {
            kTex = ResourceMgr.LoadTexture2D(strDefault);
        }
        if (kTex == null)
        {
            return false;
        }
        kTexture.material = CreateMaterial(eType);
        kTexture.mainTexture = kTex;
        return true;
    }
}
