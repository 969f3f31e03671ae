// Stand-in for NGUI 2.x TypewriterEffect: it takes its label's text and shows it again a character
// at a time, charsPerSecond a second (a colour code counts as none), then removes itself.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 40;

    UILabel mLabel;
    string mText;
    int mOffset = 0;
    float mNextChar = 0f;

    void Update()
    {
        if (mLabel == null)
        {
            mLabel = GetComponent<UILabel>();
            mText = mLabel.text;
            mLabel.text = "";
            mNextChar = Time.time;
        }
        if (mOffset < mText.Length)
        {
            while (mOffset < mText.Length && mNextChar <= Time.time)
            {
                int code = UILabel.EncodingLength(mText, mOffset);
                mOffset += code > 0 ? code : 1;
                if (code == 0)
                {
                    mNextChar += 1f / Mathf.Max(1, charsPerSecond);
                }
            }
            mLabel.text = mText.Substring(0, mOffset);
        }
        else
        {
            Destroy(this);
        }
    }
}
