// Stand-in for NGUI 2.x UILabel, written from the game's calls: it keeps its text, line width,
// effect and shrink setting, and measures its text in character units (a full-width character is
// one unit, an ASCII one half; [rrggbb] and [-] colour codes take no room). Nothing is drawn.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
    }

    string mText = "";
    int mLineWidth = 0;
    bool mShrinkToFit = false;
    Effect mEffectStyle = Effect.None;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; mChanged = true; }
    }

    /// <summary>Longest line in pixels; 0 means no wrapping.</summary>
    public int lineWidth
    {
        get { return mLineWidth; }
        set { mLineWidth = value; mChanged = true; }
    }

    public bool shrinkToFit
    {
        get { return mShrinkToFit; }
        set { mShrinkToFit = value; mChanged = true; }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; mChanged = true; }
    }

    public override Vector2 relativeSize
    {
        get
        {
            float maxUnits = 0f;
            if (mLineWidth > 0 && transform.localScale.x > 0f)
            {
                maxUnits = mLineWidth / transform.localScale.x;
            }
            List<float> lines = new List<float>();
            foreach (string line in StripEncoding(mText).Split('\n'))
            {
                float width = 0f;
                foreach (char c in line)
                {
                    float w = c < 128 ? 0.5f : 1f;
                    if (maxUnits > 0f && !mShrinkToFit && width + w > maxUnits && width > 0f)
                    {
                        lines.Add(width);
                        width = 0f;
                    }
                    width += w;
                }
                lines.Add(width);
            }
            float x = 0f;
            foreach (float w in lines)
            {
                x = Mathf.Max(x, w);
            }
            if (maxUnits > 0f && mShrinkToFit)
            {
                x = Mathf.Min(x, maxUnits);
            }
            return new Vector2(x, lines.Count);
        }
    }

    static string StripEncoding(string s)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < s.Length; ++i)
        {
            int skip = EncodingLength(s, i);
            if (skip > 0)
            {
                i += skip - 1;
                continue;
            }
            sb.Append(s[i]);
        }
        return sb.ToString();
    }

    /// <summary>Length of the colour code ([rrggbb] or [-]) starting at index, or 0.</summary>
    internal static int EncodingLength(string s, int index)
    {
        if (s[index] != '[')
        {
            return 0;
        }
        if (index + 2 < s.Length && s[index + 1] == '-' && s[index + 2] == ']')
        {
            return 3;
        }
        if (index + 7 < s.Length && s[index + 7] == ']')
        {
            for (int i = index + 1; i < index + 7; ++i)
            {
                if (!System.Uri.IsHexDigit(s[i]))
                {
                    return 0;
                }
            }
            return 8;
        }
        return 0;
    }
}
