// Stand-in for NGUI 2.x UIInput, written from the game's calls: it keeps the typed text (shown on
// its label, if it has one) and the most characters it takes.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public int maxChars = 0;

    string mText = "";

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? "";
            if (maxChars > 0 && mText.Length > maxChars)
            {
                mText = mText.Substring(0, maxChars);
            }
            if (label != null)
            {
                label.text = mText;
            }
        }
    }
}
