// Stand-in for NGUI 2.x UITexture (with the game's m_bLoaded flag), written from the game's calls:
// it keeps its texture and material; m_bLoaded turns true when a texture is given to it, directly or
// through its material. MakePixelPerfect sizes it to its texture. Nothing is drawn.
using UnityEngine;

public class UITexture : UIWidget
{
    Texture mTexture;
    Material mMat;

    /// <summary>Set false by the game before a load; true once a texture has arrived.</summary>
    public bool m_bLoaded = false;

    public Material material
    {
        get { return mMat; }
        set
        {
            mMat = value;
            mChanged = true;
            if (value != null && value.mainTexture != null)
            {
                m_bLoaded = true;
            }
        }
    }

    public Texture mainTexture
    {
        get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
        set
        {
            mTexture = value;
            mChanged = true;
            if (value != null)
            {
                m_bLoaded = true;
            }
        }
    }

    public override void MakePixelPerfect()
    {
        Texture tex = mainTexture;
        if (tex != null)
        {
            transform.localScale = new Vector3(tex.width, tex.height, 1f);
        }
        base.MakePixelPerfect();
    }
}
