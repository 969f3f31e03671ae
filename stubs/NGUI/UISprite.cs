// Stand-in for NGUI 2.x UISprite, written from the game's calls: it keeps its atlas, sprite name
// and fill amount; MakePixelPerfect sizes it to its sprite in the atlas. Nothing is drawn.
using UnityEngine;

public class UISprite : UIWidget
{
    UIAtlas mAtlas;
    string mSpriteName = "";
    float mFillAmount = 1f;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set { mAtlas = value; mChanged = true; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; mChanged = true; }
    }

    /// <summary>How much of the sprite shows, 0 to 1.</summary>
    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); mChanged = true; }
    }

    public override void MakePixelPerfect()
    {
        UIAtlas.Sprite sp = mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
        if (sp != null)
        {
            transform.localScale = new Vector3(sp.width, sp.height, 1f);
        }
        base.MakePixelPerfect();
    }
}
