/*
 * One button in a row of buttons. It stores an int, and a click passes that int to the delegate
 * given to SetDealer. The string overload of SetParam instead loads the button texture by name
 * from the Common/Button folder.
 */
using UnityEngine;

public class UIButtonArrayItem : MonoBehaviour
{
    public UITexture m_kTexBox;

    public GameObject m_kFx;

    public delegate void OnClickRspond(int iItemContent);

    private OnClickRspond m_kClickDealer = null;

    private int m_kItemContent;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        // SetDealer must have been called before the first click, since the stored delegate is
        // invoked directly.
        m_kClickDealer.Invoke(m_kItemContent);
    }

    public void SetDealer(OnClickRspond dealer)
    {
        m_kClickDealer = dealer;
    }

    public void SetParam(int content)
    {
        m_kItemContent = content;
    }

    public void SetParam(string strName)
    {
        RenderUtility.LoadUITexture(m_kTexBox, "Common/Button/" + strName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
    }

    public void SetFxState(bool flag)
    {
        m_kFx.SetActive(flag);
    }
}
